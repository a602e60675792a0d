/*
 * Runs a slot game with two reel grids. Reels 0-4 form the main grid and reels 5-9 form a larger
 * grid. Bonus symbols come in top and bottom halves, and three or more reels showing a half start
 * free spins, or add more spins during free spins. A main reel covered by wilds starts a wild
 * transfer that turns the matching larger reel wild. Assets come from a bundle coroutine before
 * the other Init methods run. Each spin, HandleReelLandedEvent counts bonus halves and starts
 * transfers. AddPrePayBonusRoundsToQueue queues bonus IDs 0, 3 and 98, which InitBonus,
 * UpdateBonus and m_eSubGameState then step through. SetSlotToPayout, StartCountup,
 * PlayPayingOutSound and UpdatePayingOutState run the timed credit countup, using sprite action
 * queues as timers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot;
namespace RENNOTIA.Foundation.Slot.Kiss.JPSC
{
	/// <summary>
	/// Reel index 0-4 means the main grid and 5-9 the larger grid throughout. Loops bounded by 5,
	/// checks such as q &gt; 4, and the reel - 5 or q + 5 offsets move between a main reel and its
	/// larger partner, which share the same column slot q.
	/// </summary>
	public class ColossalKissJackpotPartySlotGame : JackpotPartyColossalReelsSlotGame
	{
		/// <summary>
		/// Symbol ids 0-57, with COUNT at 58. The protected int constants below repeat the same
		/// numbers for the members this class uses. For example, COL_WILD and COLOSSAL_WILD are
		/// both 47, so either form names the same id. Cluster ids 19-22 and 50-57 get empty
		/// animating tile maps.
		/// </summary>
		public enum ColossalKissSymbolEnum
		{
			COLOSSAL_KISS_SYMBOL_STARCHILD_A,
			COLOSSAL_KISS_SYMBOL_STARCHILD_B,
			COLOSSAL_KISS_SYMBOL_STARCHILD_C,
			COLOSSAL_KISS_SYMBOL_STARCHILD_D,
			COLOSSAL_KISS_SYMBOL_SPACEMAN_A,
			COLOSSAL_KISS_SYMBOL_SPACEMAN_B,
			COLOSSAL_KISS_SYMBOL_SPACEMAN_C,
			COLOSSAL_KISS_SYMBOL_SPACEMAN_D,
			COLOSSAL_KISS_SYMBOL_TONGUE,
			COLOSSAL_KISS_SYMBOL_STARCHILD,
			COLOSSAL_KISS_SYMBOL_GUITAR,
			COLOSSAL_KISS_SYMBOL_PICK,
			COLOSSAL_KISS_SYMBOL_ACE,
			COLOSSAL_KISS_SYMBOL_KING,
			COLOSSAL_KISS_SYMBOL_QUEEN,
			COLOSSAL_KISS_SYMBOL_JACK,
			COLOSSAL_KISS_SYMBOL_WILD,
			COLOSSAL_KISS_SYMBOL_BONUS_TOP,
			COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM,
			COLOSSAL_KISS_SYMBOL_CLUSTER_A,
			COLOSSAL_KISS_SYMBOL_CLUSTER_B,
			COLOSSAL_KISS_SYMBOL_CLUSTER_C,
			COLOSSAL_KISS_SYMBOL_CLUSTER_D,
			COLOSSAL_KISS_SYMBOL_COL_STARCHILD_A,
			COLOSSAL_KISS_SYMBOL_COL_STARCHILD_B,
			COLOSSAL_KISS_SYMBOL_COL_STARCHILD_C,
			COLOSSAL_KISS_SYMBOL_COL_STARCHILD_D,
			COLOSSAL_KISS_SYMBOL_COL_STARCHILD_E,
			COLOSSAL_KISS_SYMBOL_COL_STARCHILD_F,
			COLOSSAL_KISS_SYMBOL_COL_STARCHILD_G,
			COLOSSAL_KISS_SYMBOL_COL_STARCHILD_H,
			COLOSSAL_KISS_SYMBOL_COL_SPACEMAN_A,
			COLOSSAL_KISS_SYMBOL_COL_SPACEMAN_B,
			COLOSSAL_KISS_SYMBOL_COL_SPACEMAN_C,
			COLOSSAL_KISS_SYMBOL_COL_SPACEMAN_D,
			COLOSSAL_KISS_SYMBOL_COL_SPACEMAN_E,
			COLOSSAL_KISS_SYMBOL_COL_SPACEMAN_F,
			COLOSSAL_KISS_SYMBOL_COL_SPACEMAN_G,
			COLOSSAL_KISS_SYMBOL_COL_SPACEMAN_H,
			COLOSSAL_KISS_SYMBOL_COL_TONGUE,
			COLOSSAL_KISS_SYMBOL_COL_STARCHILD,
			COLOSSAL_KISS_SYMBOL_COL_GUITAR,
			COLOSSAL_KISS_SYMBOL_COL_PICK,
			COLOSSAL_KISS_SYMBOL_COL_ACE,
			COLOSSAL_KISS_SYMBOL_COL_KING,
			COLOSSAL_KISS_SYMBOL_COL_QUEEN,
			COLOSSAL_KISS_SYMBOL_COL_JACK,
			COLOSSAL_KISS_SYMBOL_COL_WILD,
			COLOSSAL_KISS_SYMBOL_COL_BONUS_TOP,
			COLOSSAL_KISS_SYMBOL_COL_BONUS_BOTTOM,
			COLOSSAL_KISS_SYMBOL_COL_CLUSTER_A,
			COLOSSAL_KISS_SYMBOL_COL_CLUSTER_B,
			COLOSSAL_KISS_SYMBOL_COL_CLUSTER_C,
			COLOSSAL_KISS_SYMBOL_COL_CLUSTER_D,
			COLOSSAL_KISS_SYMBOL_COL_CLUSTER_E,
			COLOSSAL_KISS_SYMBOL_COL_CLUSTER_F,
			COLOSSAL_KISS_SYMBOL_COL_CLUSTER_G,
			COLOSSAL_KISS_SYMBOL_COL_CLUSTER_H,
			COUNT
		}
		/// <summary>
		/// These carry the enum's values. The COLOSSAL_ names from 23 to 49 equal the enum's COL_
		/// members, and 19-22 and 50-57 have no constant.
		/// </summary>
		protected const int COLOSSAL_KISS_SYMBOL_STARCHILD_A = 0;
		protected const int COLOSSAL_KISS_SYMBOL_STARCHILD_B = 1;
		protected const int COLOSSAL_KISS_SYMBOL_STARCHILD_C = 2;
		protected const int COLOSSAL_KISS_SYMBOL_STARCHILD_D = 3;
		protected const int COLOSSAL_KISS_SYMBOL_SPACEMAN_A = 4;
		protected const int COLOSSAL_KISS_SYMBOL_SPACEMAN_B = 5;
		protected const int COLOSSAL_KISS_SYMBOL_SPACEMAN_C = 6;
		protected const int COLOSSAL_KISS_SYMBOL_SPACEMAN_D = 7;
		protected const int COLOSSAL_KISS_SYMBOL_TONGUE = 8;
		protected const int COLOSSAL_KISS_SYMBOL_STARCHILD = 9;
		protected const int COLOSSAL_KISS_SYMBOL_GUITAR = 10;
		protected const int COLOSSAL_KISS_SYMBOL_PICK = 11;
		protected const int COLOSSAL_KISS_SYMBOL_ACE = 12;
		protected const int COLOSSAL_KISS_SYMBOL_KING = 13;
		protected const int COLOSSAL_KISS_SYMBOL_QUEEN = 14;
		protected const int COLOSSAL_KISS_SYMBOL_JACK = 15;
		protected const int COLOSSAL_KISS_SYMBOL_WILD = 16;
		protected const int COLOSSAL_KISS_SYMBOL_BONUS_TOP = 17;
		protected const int COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM = 18;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_A = 23;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_B = 24;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_C = 25;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_D = 26;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_E = 27;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_F = 28;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_G = 29;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_H = 30;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_A = 31;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_B = 32;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_C = 33;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_D = 34;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_E = 35;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_F = 36;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_G = 37;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_H = 38;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_TONGUE = 39;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD = 40;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_GUITAR = 41;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_PICK = 42;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_ACE = 43;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_KING = 44;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_QUEEN = 45;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_JACK = 46;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_WILD = 47;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_TOP = 48;
		protected const int COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_BOTTOM = 49;
		/// <summary>
		/// Sizes animatingSymbols and is returned by GetSymbolCount. It must stay one past the
		/// highest symbol id (57), or InitAnimatingTileMaps would write past the array.
		/// </summary>
		protected const int COLOSSAL_KISS_SYMBOL_COUNT = 58;
		/// <summary>
		/// This count of 8 is not read anywhere else in this class.
		/// </summary>
		protected const int animatedSymbolTilemapCount = 8;
		/// <summary>
		/// Bonus unique IDs: 0 is the free-spins award, 2 the tally at the end of free spins, and 3
		/// the retrigger. InitBonus, UpdateBonus and RenderBonusRound check for these same IDs, and
		/// RenderBonusRound also lists 5.
		/// </summary>
		public const int COL_KISS_FREESPINS = 0;
		public const int COL_KISS_TRANS_OUT = 2;
		public const int COL_KISS_FREESPINS_RETRIGGER = 3;
		public const int COL_KISS_FREESPINS_RESULTS = 5;
		/// <summary>
		/// Big-win tier set by SetSlotToPayout: 3 for a win of at least 250 times the total bet, 2
		/// for 100 times, 1 for 25 times, and -1 for none. HandleReelLandedEvent resets it when
		/// reel 0 lands. RenderGameOverlay, RenderReelPlateButtons and the music stop methods
		/// branch on it.
		/// </summary>
		protected int howBigWin = -1;
		/// <summary>
		/// Counts the reels on which a bonus half landed this spin. Each reel adds at most one,
		/// because top halves are tested before bottom halves. The count decides triggering, the
		/// number of free spins awarded and the anticipation. ResetSpinBasedVariables zeroes it.
		/// </summary>
		protected int bonusSymbolsLanded;
		protected Texture2D newCreditsWonFontTexture;
		protected Texture2D freeSpinsFontTexture;
		protected Texture2D freeSpinsAwardedFontTexture;
		protected Texture2D meterFontTexture;
		protected AnimatingAEComposition transitionAnimationComp;
		protected Texture2D[] texture2DTransitionAnimation;
		protected Texture2D[] texture2DInfo;
		protected Texture2D texture2DColossalKissReelPlateCashCredits;
		protected Texture2D texture2DColossalKissHelpScreenCashCredits;
		protected PhantomTexture pTextureJsonTally;
		protected PhantomTexture pTextureBigWin;
		protected PhantomTexture pTextureBigWin_Plate;
		protected PhantomTexture pTextureMegaWin;
		protected PhantomTexture pTextureMegaWin_Plate;
		protected PhantomTexture pTextureSuperWin;
		protected PhantomTexture pTextureSuperWin_Plate;
		protected PhantomTexture pTexture_ReelPlateCash;
		protected PhantomTexture pTexture_ReelPlateCredits;
		protected PhantomTexture pTexture_HelpScreenCash;
		protected PhantomTexture pTexture_HelpScreenCredits;
		protected PhantomTexture pTexture_Kiss_Free_Spins;
		protected PhantomTexture pTexture_Kiss_More_Free_Spins;
		protected PhantomTileMap tileMapSymbolsKiss;
		protected PhantomTileMap pTileMapWildReel;
		protected PhantomTileMap pTileMapWildReelUp;
		protected PhantomTileMap tileMapFSSymbols;
		protected PhantomTileMap tileMapFSOversizedSymbols;
		protected PhantomTileMap tileMapFSColossalSymbols;
		protected PhantomTileMap tileMapFSColossalOversizedSymbols;
		protected PhantomTileMap tileMapKissFSSpeakers;
		protected PhantomTileMap tileMapKissFSLogo;
		protected PhantomTileMap tileMapColossalBonusLand;
		protected PhantomTileMap tileMapColossalBonusAnimation;
		protected PhantomTileMap pTileMapWildColossalTransfer;
		protected PhantomTileMap pTileMapWildTransfer;
		protected PhantomTileMap tileMapWildReel;
		protected PhantomTileMap tileMapWildHit;
		/// <summary>
		/// One tile map per name in the 26-entry sheet list of InitPhantomTileMaps, filled by
		/// index. The array length and that list must stay equal.
		/// </summary>
		protected PhantomTileMap[] tileMapColossalSymbolKiss = new PhantomTileMap[26];
		protected PhantomTileMap pTileMapFireworks;
		protected PhantomTileMap pTileMapBigWinFire;
		protected PhantomTileMap pTileMapBigWinLights;
		protected PhantomTileMap tileMapNovaSpray;
		protected PhantomTileMap pTileMapKissLogos;
		protected PhantomTileMap pTileMapWildAnimKiss;
		/// <summary>
		/// Normalised screen rects where RenderReelPlateButtons draws the larger and main reel
		/// frames.
		/// </summary>
		protected PhantomRect r_ColossalReel = new PhantomRect(0.5726563f, 0.06111111f, 0.30234376f, 0.62222224f);
		protected PhantomRect r_MainReel = new PhantomRect(0.128125f, 0.25694445f, 0.43984374f, 0.32777777f);
		/// <summary>
		/// Mid points of each reel's pair of bonus-animation sprites, stored only on base-game
		/// landings. TransitionOutOfFreeSpins uses them to replay the trigger highlight at the same
		/// spot once the base reels return.
		/// </summary>
		protected PhantomPoint[] rAnimatingSpritesLoc = new PhantomPoint[10];
		protected PhantomPoint[] rAnimatingSpritesLocBot = new PhantomPoint[10];
		protected PhantomFont newCreditsWonFont;
		protected PhantomSprite psFreeSpinTransition;
		/// <summary>
		/// One animating map per column, so each reel's transfer keeps its own frame position.
		/// Shared maps would play in step on every reel.
		/// </summary>
		protected AnimatingTileMap[] pAnimTileMapWildTransfer = new AnimatingTileMap[5];
		protected AnimatingTileMap[] pAnimTileMapWildColossalTransfer = new AnimatingTileMap[5];
		protected PhantomTileMap pTileMapBonusLand;
		protected PhantomTileMap pTileMapBonusLandBot;
		protected PhantomTileMap pTileMapBonusAnim;
		protected PhantomTileMap pTileMapBonusAnimBot;
		protected PhantomTileMap pTileMapColossalBonusLand;
		protected PhantomTileMap pTileMapColossalBonusLandBot;
		protected PhantomTileMap pTileMapColossalBonusAnim;
		protected PhantomTileMap pTileMapColossalBonusAnimBot;
		/// <summary>
		/// Per-column bonus maps: the Land maps feed the one-shot landing sprites and the Anim maps
		/// feed the highlight sprites. Names with Colossal serve reels 5-9, and the others serve
		/// reels 0-4.
		/// </summary>
		protected AnimatingTileMap[] pAnimTileMapBonusLand = new AnimatingTileMap[5];
		protected AnimatingTileMap[] pAnimTileMapBonusLandBot = new AnimatingTileMap[5];
		protected AnimatingTileMap[] pAnimTileMapBonusAnim = new AnimatingTileMap[5];
		protected AnimatingTileMap[] pAnimTileMapBonusAnimBot = new AnimatingTileMap[5];
		protected AnimatingTileMap[] pAnimTileMapColossalBonusLand = new AnimatingTileMap[5];
		protected AnimatingTileMap[] pAnimTileMapColossalBonusAnim = new AnimatingTileMap[5];
		protected AnimatingTileMap[] pAnimTileMapColossalBonusLandBot = new AnimatingTileMap[5];
		protected AnimatingTileMap[] pAnimTileMapColossalBonusAnimBot = new AnimatingTileMap[5];
		protected AnimatingTileMap pAnimTileMapNovaSpray;
		protected AnimatingTileMap pAnimTileMapKissFSLogo;
		protected AnimatingTileMap pAnimTileMapKissFSSpeakers;
		protected AnimatingTileMap pAnimTileMapFireworks;
		protected AnimatingTileMap pAnimTileMapBigWinFire;
		protected AnimatingTileMap pAnimTileMapBigWinLights;
		protected PhantomSprite pSprite_FreeSpinsAwarded;
		protected PhantomSprite pSprite_TextFSAwarded;
		protected PhantomSprite pSprite_TallyBox;
		protected PhantomSprite pSprite_CreditsWon;
		protected PhantomSprite pSprite_TextTally;
		protected PhantomSprite pSprite_MoreFreeSpins;
		protected PhantomSprite pSprite_TextMoreFSAwarded;
		protected PhantomSprite pSpriteNovaSpray;
		protected PhantomSprite pSpriteFireworks;
		protected PhantomSprite pSpriteBigWinFire;
		protected PhantomSprite pSpriteBigWinLights;
		/// <summary>
		/// Indices 0-4 are main-reel transfer sprites and 5-9 are larger-reel ones. While a
		/// sprite's actions are still running, that reel is treated as wild (see
		/// GetSymbolImageIndex and GetNorvaTixDuration).
		/// </summary>
		protected PhantomSprite[] pWildTransferSprites = new PhantomSprite[10];
		/// <summary>
		/// Per-reel bonus sprites, indexed by reel. The landing pair is hidden by
		/// RenderSymbolOverlayLayer once its actions finish, while the animating pair stays at
		/// whatever fade level the trigger or retrigger code sets.
		/// </summary>
		protected PhantomSprite[] pBonusLandingSprites = new PhantomSprite[10];
		protected PhantomSprite[] pBonusLandingSpritesBot = new PhantomSprite[10];
		protected PhantomSprite[] pBonusAnimatingSprites = new PhantomSprite[10];
		protected PhantomSprite[] pBonusAnimatingSpritesBot = new PhantomSprite[10];
		/// <summary>
		/// A sprite with empty text, used only to hold queued stinger and fade-out actions for
		/// big-win music in free spins. ClearActionsQueue on it cancels a pending stinger.
		/// </summary>
		protected PhantomSprite pSpriteDummyBigWinMusic;
		protected bool bAllReelsLanded;
		protected AnimatingTileMap[,] WildHitAnimTileMap = new AnimatingTileMap[5, 4];
		protected PhantomSprite[] psWildReels = new PhantomSprite[5];
		protected PhantomSprite[] psWildReelsUp = new PhantomSprite[5];
		protected PhantomSprite[,] psWildHit = new PhantomSprite[5, 4];
		/// <summary>
		/// A sprite with empty text, used as a wait timer between the steps of the wild-transfer
		/// bonus (ID 98) in UpdateBonus.
		/// </summary>
		protected PhantomSprite pSpriteDummyTransfer;
		protected PhantomSample pSample_BONUS_END_TRANSITION;
		protected PhantomSample pSample_BONUS_OPEN_TRANSITION;
		protected PhantomSample pSample_BONUS_TALLY_SCREEN;
		protected PhantomSample pSample_BONUS_TRIG1;
		protected PhantomSample pSample_BONUS_TRIG2;
		protected PhantomSample pSample_BONUS_TRIG3;
		protected PhantomSample pSample_BONUS_TRIG4;
		protected PhantomSample pSample_BONUS_TRIG5;
		protected PhantomSample pSample_BONUS_TRIG6;
		protected PhantomSample pSample_BonusTransfer;
		protected PhantomSample pSample_FS_BONUS_TRIG;
		protected PhantomSample pSample_KISS_FS_BANGUP;
		protected PhantomSample pSample_KISS_BANGUP;
		protected PhantomSample pSample_Kiss_Bangup_Loop;
		protected PhantomSample pSample_Kiss_Bangup_Loop2;
		protected PhantomSample pSample_Kiss_Bangup_Loop3;
		protected PhantomSample pSample_Kiss_Bangup_Stop;
		protected PhantomSample pSample_Kiss_Bangup_Stop2;
		protected PhantomSample pSample_Kiss_Bangup_Stop3;
		protected PhantomSample pSample_Kiss_Bangup_Stop4;
		protected PhantomSample pSample_KISS_EQ;
		protected PhantomSample pSample_KISS_INTRO;
		protected PhantomSample pSample_Kiss_LockingWild;
		protected PhantomSample pSample_KissBonusOpen;
		protected PhantomSample pSample_KissBonusTally;
		protected PhantomSample pSample_SUPER_SYMBOL_TRANSFER;
		protected PhantomSample pSample_SUPERWILD;
		protected PhantomSample pSample_WILD;
		protected PhantomSample pSample_WILD_SHORT;
		protected PhantomSample pSample_Biggest_Big_Win;
		protected PhantomSample pSampleBigWinStinger3;
		protected PhantomSample pSample_KISS_WINLINES;
		protected PhantomSample pSampleFSRetrigger;
		/// <summary>
		/// Only entries 0-5 get samples. CheckAndPlayBonusLandingSound chooses an entry by how many
		/// landing sounds have played so far and never reads past index 5.
		/// </summary>
		protected PhantomSample[] pSample_BonusTrigArray = new PhantomSample[10];
		/// <summary>
		/// Atlas data filled from the bundle. The texture, tile-map and composition loaders all
		/// find frames in it by name, so it must be loaded before they run.
		/// </summary>
		private PhantomJSONData jsonData;
		/// <summary>
		/// Set when a bonus half lands. The base-game set drives the trigger highlight in
		/// InitFreeSpinsTriggered and the replay after free spins. The free-spin set drives the
		/// retrigger highlight.
		/// </summary>
		protected bool[] bAnimatingThisReelBonus = new bool[10];
		protected bool[] bAnimatingThisFSReelBonus = new bool[10];
		/// <summary>
		/// Marks that a bonus half landed on a reel during this spin. SetScatterPayout then counts
		/// a marked reel once without scanning it again.
		/// </summary>
		protected bool[] bScatterFoundMain = new bool[10];
		protected bool[] bScatterFoundFS = new bool[10];
		/// <summary>
		/// Set by GetKissFreeSpinsWon to 2, 5 or 20 for 3, 4, or 5 or more bonus halves.
		/// </summary>
		protected int multiplierForFS;
		/// <summary>
		/// Per main reel. True while UpdateGameOverlayLayer waits for psWildReelsTimer before
		/// turning rows 1-4 into wilds.
		/// </summary>
		protected bool[] bNeedToChangeSymbols = new bool[5];
		/// <summary>
		/// Per main reel. Set when HandleReelLandedEvent starts a transfer, and read by the
		/// transfer bonus (ID 98) to pick which larger reels become wild. Cleared at the start of
		/// each spin.
		/// </summary>
		protected bool[] bReelFullWild = new bool[5];
		/// <summary>
		/// Per main reel, a sprite with empty text whose queued 700 ms dummy action sets the delay
		/// before the symbol swap.
		/// </summary>
		protected PhantomSprite[] psWildReelsTimer = new PhantomSprite[5];
		/// <summary>
		/// Started by PlayPayingOutSound for the two lower big-win tiers in the base game.
		/// UpdateGameOverlayLayer polls it through WaitStopAndPlay to cut the music.
		/// </summary>
		protected PhantomSimpleTimer pTimerStopPayoutMusic = new PhantomSimpleTimer();
		/// <summary>
		/// Holds the index of the last reel reported as landed, not a count of landed reels.
		/// </summary>
		protected int numReelsLanded;
		protected PhantomAssetBundle bundle;
		/// <summary>
		/// True from spin start until SetAllWinningSymbolsToAnimate first runs, so the wild
		/// animations restart once per spin and not on every payline change.
		/// </summary>
		protected bool bAnimateSymbolsOncePerSpin;
		protected bool bWaitForWildAnim;
		/// <summary>
		/// The sub-state used by both the free-spin entry sequence and the wild-transfer bonus.
		/// Each flow sets its own starting value before stepping.
		/// </summary>
		protected ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States m_eSubGameState;
		/// <summary>
		/// The free-spin entry runs WaitingForEndBonusHighlight, TransitionReels,
		/// LastHalfTransitionAnimation, WaitForClickToStartFreeSpins and END_Transition, then
		/// returns to InitialState. The transfer runs KISS_Initial_State, TransferWaitForFire and
		/// TransferAnimComplete, then ends at COLSP_Initial. No code here assigns the other
		/// members.
		/// </summary>
		public enum ColKiss_Bonus_States
		{
			InitialState,
			BonusTransIn_Init,
			BonusTransIn_WaitForClick,
			BonusTransIn_End,
			COLSP_Initial,
			COLSP_WaitingForEndBonusHighlight,
			COLSP_FirstHalfTransitionAnimation,
			COLSP_TransitionReels,
			COLSP_LastHalfTransitionAnimation,
			COLSP_WaitForClickToStartFreeSpins,
			COLSP_END_Transition,
			COLSP_KISS_Initial_State,
			COLSP_KISS_TransferWaitForFire,
			COLSP_KISS_TransferAnimComplete
		}
		/// <summary>
		/// Names in the same order as the 26-entry sheet list in InitPhantomTileMaps. Within each
		/// group of eight, E comes second, after A.
		/// </summary>
		public enum ColossalKiss_ColossalSymbolGraphicEnumsForJSONLoading
		{
			Bonus_bot_Small,
			Bonus_top_Small,
			Hi_Tongue_Small,
			LoAce_Small,
			LoKing_Small,
			LoQueen_Small,
			LoJack_Small,
			MidA_Starchild_Small,
			MidB_Guitar_Small,
			MidC_GuitarPick_Small,
			SpacemanA,
			SpacemanE,
			SpacemanB,
			SpacemanC,
			SpacemanD,
			SpacemanF,
			SpacemanG,
			SpacemanH,
			StarchildA,
			StarchildE,
			StarchildB,
			StarchildC,
			StarchildD,
			StarchildF,
			StarchildG,
			StarchildH,
			COUNT
		}
		/// <summary>
		/// Version passed to PhantomAssetBundle.Init together with the bundle name.
		/// </summary>
		protected static int ColossalKissBundleVersion = 1;
		/// <summary>
		/// Abstract, with a protected constructor, so only a derived class can be created.
		/// </summary>
		public abstract class ColossalKissMathClass : JackpotPartyColossalReelsSlotGame.ColossalMathClass
		{
			protected ColossalKissMathClass()
			{
			}
		}
		public override string GetSlotName()
		{
			return "KISS";
		}
		/// <summary>
		/// Only bonus ID 0 has a stats label. Every other ID gives an empty string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			if (iUniqueID != 0)
			{
				return string.Empty;
			}
			return "Free Spins";
		}
		/// <summary>
		/// Needs the bundle created in InitAssetBundles. It flushes after the base class has
		/// flushed its own textures.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			this.bundle.Flush();
		}
		/// <summary>
		/// Runs before any asset is loaded, so only plain values are set here.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			this.usesShrinkingWilds = false;
			// Every symbol id up to 57 needs an animatingSymbols entry, so the count is the full
			// 58.
			this.animatingSymbolCount = COLOSSAL_KISS_SYMBOL_COUNT;
			this.m_iNumberOfNorvaTixSamples = 8;
			this.m_iNumOfInfoImages = 6;
			this.m_iNumberOfPaycharts = 6;
			// 100 lines at 2 lines per bet. PlayPayingOutSound compares m_iBetPerLine times
			// m_iPaylinesBetCount against these to raise or lower the countup level.
			this.m_iPaylinesBetCount = 100L;
			this.m_iNumberOfPaylines = 100;
			this.m_iLinesPerBet = 2L;
			this.m_iFeatureBet = 0L;
			// This later value, 3, replaces the 6 above before anything reads it. texture2DInfo
			// gets 3 slots, and the loop adds 3 identical info points.
			this.m_iNumOfInfoImages = 3;
			for (int q = 0; q < this.m_iNumOfInfoImages; q++)
			{
				this.m_pInfoPoints.Add(new PhantomPoint(0.34882814f, 0.11597222f));
			}
			this.m_eSubGameState = ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.InitialState;
			// Picks the reveal symbols for base or free-spin play. ResetSpinBasedVariables repeats
			// this each spin, so a change of mode takes effect on the next spin.
			this.mathModel.SetRevealSymbol(this.m_bDoingFreeSpins);
		}
		/// <summary>
		/// Adds this game's bundle coroutine after the base class's, so init waits for these assets
		/// too.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			InitCoroutineQueue.Add(this.InitAssetBundles());
		}
		/// <summary>
		/// Covers every reel in both grids, each fading in over fFadeDuration.
		/// </summary>
		public override void SetSavedReelsToFadeIn(float fFadeDuration)
		{
			for (int q = 0; q < this.m_iTotalNumberOfReels; q++)
			{
				this.m_SavedReels[q].SetToFadeIn(fFadeDuration);
			}
		}
		/// <summary>
		/// A coroutine. Each load is followed by yield return null, so loading spreads over frames
		/// instead of stalling one. InitPhantomTextures, InitPhantomTileMaps and the other Init
		/// methods read jsonData, textures and samples set here, so this must finish first.
		/// EndInitCoroutine at the end tells the queue that it has finished.
		/// </summary>
		private IEnumerator InitAssetBundles()
		{
			this.bundle = new PhantomAssetBundle();
			this.bundle.Init("Kiss.unity3d", ColossalKissJackpotPartySlotGame.ColossalKissBundleVersion);
			// Polls once per frame until the bundle can serve loads. Loading earlier would fail.
			do
			{
				yield return null;
			}
			while (!this.bundle.ReadyForLoad());
			// 18 transition slots, and one info slot per info image, which is 3 after
			// InitPreAssetVariables.
			this.texture2DTransitionAnimation = new Texture2D[18];
			this.texture2DInfo = new Texture2D[this.m_iNumOfInfoImages];
			// The 27 atlas names. Textures are loaded in this order and passed with the names to
			// jsonData.Load, which pairs each name with its texture by index, so the two orders
			// must match.
			string[] jsonFilenameArray = new string[]
			{
				"KISS_AlphaAssets1",
				"KISS_AlphaAssets2",
				"KISS_AlphaAssets3",
				"KISS_AlphaAssets4",
				"KISS_AlphaAssets5",
				"KISS_AlphaAssets6",
				"KISS_AlphaAssets7",
				"KISS_AlphaAssets8",
				"KISS_AlphaAssets9",
				"KISS_AlphaAssets10",
				"KISS_AlphaAssets11",
				"KISS_AlphaAssets12",
				"KISS_AlphaAssets13",
				"KISS_AlphaAssets14",
				"KISS_AlphaAssets15",
				"KISS_AlphaAssets16",
				"KISS_AlphaAssets17",
				"KISS_AlphaAssets18",
				"KISS_Misc",
				"KISS_NonAlphaAssets1",
				"KISS_NonAlphaAssets2",
				"KISS_NonAlphaAssets3",
				"Transitions1",
				"Transitions2",
				"Transitions3",
				"Transitions4",
				"Transitions5"
			};
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
			for (int looper = 0; looper < jsonFilenameArray.Length; looper++)
			{
				textureArray[looper] = this.bundle.Load<Texture2D>(jsonFilenameArray[looper], string.Empty);
				yield return null;
			}
			// Built only after every atlas texture is in memory, because Load receives the whole
			// array.
			this.jsonData = new PhantomJSONData();
			this.jsonData.Load(this.bundle, jsonFilenameArray, string.Empty, textureArray);
			yield return null;
			this.reelPlateTexture = this.bundle.Load<Texture2D>("Reelplate", string.Empty);
			yield return null;
			this.freeSpinReelPlateTexture = this.bundle.Load<Texture2D>("FS_Reelplate", string.Empty);
			yield return null;
			this.payglass1Texture = this.bundle.Load<Texture2D>("Help1", string.Empty);
			yield return null;
			this.payglass2Texture = this.bundle.Load<Texture2D>("Help2", string.Empty);
			yield return null;
			this.payglass3Texture = this.bundle.Load<Texture2D>("Help3", string.Empty);
			yield return null;
			this.payglass4Texture = this.bundle.Load<Texture2D>("Help4", string.Empty);
			yield return null;
			this.payglass5Texture = this.bundle.Load<Texture2D>("Help5", string.Empty);
			yield return null;
			this.payglass6Texture = this.bundle.Load<Texture2D>("Help6", string.Empty);
			yield return null;
			this.newCreditsWonFontTexture = this.bundle.Load<Texture2D>("TallyFont", string.Empty);
			yield return null;
			this.freeSpinsFontTexture = this.bundle.Load<Texture2D>("FreeSpinsFont", string.Empty);
			yield return null;
			this.freeSpinsAwardedFontTexture = this.bundle.Load<Texture2D>("FSA_Font", string.Empty);
			yield return null;
			this.meterFontTexture = this.bundle.Load<Texture2D>("MeterFont", string.Empty);
			yield return null;
			// The composition that psFreeSpinTransition plays during free-spin entry. It is laid
			// out at 1280 by 720 and finds its frames in jsonData.
			this.transitionAnimationComp = new AnimatingAEComposition();
			this.transitionAnimationComp.LoadFromFile(this.bundle, "TransitionVideoAECompData", string.Empty, this.jsonData, 1280, 720);
			yield return null;
			this.pSample_BONUS_TRIG1 = new PhantomSample();
			this.pSample_BONUS_TRIG1.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG1");
			yield return null;
			this.pSample_BONUS_TRIG2 = new PhantomSample();
			this.pSample_BONUS_TRIG2.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG2");
			yield return null;
			this.pSample_BONUS_TRIG3 = new PhantomSample();
			this.pSample_BONUS_TRIG3.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG3");
			yield return null;
			this.pSample_BONUS_TRIG4 = new PhantomSample();
			this.pSample_BONUS_TRIG4.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG4");
			yield return null;
			this.pSample_BONUS_TRIG5 = new PhantomSample();
			this.pSample_BONUS_TRIG5.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG5");
			yield return null;
			this.pSample_BONUS_TRIG6 = new PhantomSample();
			this.pSample_BONUS_TRIG6.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG6");
			yield return null;
			this.pSample_FS_BONUS_TRIG = new PhantomSample();
			this.pSample_FS_BONUS_TRIG.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG3_2");
			yield return null;
			this.pSample_BonusTransfer = new PhantomSample();
			this.pSample_BonusTransfer.LoadSound(this.bundle, "BANGUP_END_OVERLAY");
			yield return null;
			this.pSample_KISS_FS_BANGUP = new PhantomSample();
			this.pSample_KISS_FS_BANGUP.LoadSound(this.bundle, "KISS_RR_BANGUP_EQ3");
			yield return null;
			this.pSample_KISS_BANGUP = new PhantomSample();
			this.pSample_KISS_BANGUP.LoadSound(this.bundle, "KISS_BANGUP_1_LOOPED");
			yield return null;
			this.pSample_Kiss_Bangup_Loop = new PhantomSample();
			this.pSample_Kiss_Bangup_Loop.LoadSound(this.bundle, "KISS_BANGUP_2_LOOPED");
			yield return null;
			this.pSample_Kiss_Bangup_Loop2 = new PhantomSample();
			this.pSample_Kiss_Bangup_Loop2.LoadSound(this.bundle, "KISS_BANGUP_3_LOOPED");
			yield return null;
			this.pSample_Kiss_Bangup_Loop3 = new PhantomSample();
			this.pSample_Kiss_Bangup_Loop3.LoadSound(this.bundle, "KISS_BANGUP_4_LOOPED");
			yield return null;
			this.pSample_Kiss_Bangup_Stop = new PhantomSample();
			this.pSample_Kiss_Bangup_Stop.LoadSound(this.bundle, "KISS_BANGUP_END_1");
			yield return null;
			this.pSample_Kiss_Bangup_Stop2 = new PhantomSample();
			this.pSample_Kiss_Bangup_Stop2.LoadSound(this.bundle, "KISS_BANGUP_END_2");
			yield return null;
			this.pSample_Kiss_Bangup_Stop3 = new PhantomSample();
			this.pSample_Kiss_Bangup_Stop3.LoadSound(this.bundle, "KISS_BANGUP_END_3");
			yield return null;
			this.pSample_Kiss_Bangup_Stop4 = new PhantomSample();
			this.pSample_Kiss_Bangup_Stop4.LoadSound(this.bundle, "KISS_BANGUP_END_4");
			yield return null;
			this.pSample_KISS_EQ = new PhantomSample();
			this.pSample_KISS_EQ.LoadSound(this.bundle, "RR_ALL_NIGHT_LOOPED_MASTERED_RESAMPLED");
			yield return null;
			this.pSample_KISS_INTRO = new PhantomSample();
			this.pSample_KISS_INTRO.LoadSound(this.bundle, "KISS_BONUS_TRIGGERED", 1, string.Empty);
			yield return null;
			this.pSample_Kiss_LockingWild = new PhantomSample();
			this.pSample_Kiss_LockingWild.LoadSound(this.bundle, "GENE_EXPLODE");
			yield return null;
			this.pSample_WildsTranfer = new PhantomSample();
			this.pSample_WildsTranfer.LoadSound(this.bundle, "GENE_EXPLODE");
			yield return null;
			this.pSample_KissBonusOpen = new PhantomSample();
			this.pSample_KissBonusOpen.LoadSound(this.bundle, "KISS_BONUS_TRANSITION3");
			yield return null;
			this.pSample_KissBonusTally = new PhantomSample();
			this.pSample_KissBonusTally.LoadSound(this.bundle, "RR_ALL_NIGHT_OUT_MASTERED_RESAMPLED", 1, string.Empty);
			yield return null;
			this.pSample_SUPER_SYMBOL_TRANSFER = new PhantomSample();
			this.pSample_SUPER_SYMBOL_TRANSFER.LoadSound(this.bundle, "GENE_FIRE_WIPE");
			yield return null;
			this.pSample_SUPERWILD = new PhantomSample();
			this.pSample_SUPERWILD.LoadSound(this.bundle, "GENE_EXPLODE");
			yield return null;
			this.pSample_WILD = new PhantomSample();
			this.pSample_WILD.LoadSound(this.bundle, "GENE_BREATH");
			yield return null;
			this.pSample_WILD_SHORT = new PhantomSample();
			this.pSample_WILD_SHORT.LoadSound(this.bundle, "GENE_FIRE_WIPE");
			yield return null;
			this.anticipationSound = new PhantomSample();
			this.anticipationSound.LoadSound(this.bundle, "ANTICIPATION_CROWD_AND_SLIDE2");
			yield return null;
			this.pSample_Biggest_Big_Win = new PhantomSample();
			this.pSample_Biggest_Big_Win.LoadSound(this.bundle, "MEGA_BIG_WIN3");
			yield return null;
			this.pSampleBigWinStinger3 = new PhantomSample();
			this.pSampleBigWinStinger3.LoadSound(this.bundle, "MEGA_BIG_WIN3_STINGER");
			yield return null;
			this.pSample_ZBELL_03a2 = new PhantomSample();
			this.pSample_ZBELL_03a2.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG3_2");
			yield return null;
			this.pSample_KISS_WINLINES = new PhantomSample();
			this.pSample_KISS_WINLINES.LoadSound(this.bundle, "Copy of guitar_winlines5");
			yield return null;
			this.pSample_heatS_green = new PhantomSample();
			this.pSample_heatS_green.LoadSound(this.bundle, "Copy of guitar_winlines5");
			yield return null;
			this.pSample_heatS_blue = new PhantomSample();
			// pSample_heatS_green plays during the base-game payline reveal (bonus 97).
			// pSample_heatS_blue is faded in silently by StartFreeSpinMusic and turned up for the
			// reveal during free spins.
			this.pSample_heatS_blue.LoadSound(this.bundle, "KISS_RR_WINLINES");
			yield return null;
			this.pSampleFSRetrigger = new PhantomSample();
			this.pSampleFSRetrigger.LoadSound(this.bundle, "KISS_RETRIGGER");
			yield return null;
			// Eight reel-spin samples, loaded from names suffixed 01 to 08. This matches
			// m_iNumberOfNorvaTixSamples.
			this.pSampleNorvaTixs = new PhantomSample[8];
			for (int k = 0; k < 8; k++)
			{
				this.pSampleNorvaTixs[k] = new PhantomSample();
				this.pSampleNorvaTixs[k].LoadSound(this.bundle, "Kiss_Colossal_RSpin_Longer_0" + (k + 1), 1);
				yield return null;
			}
			// Creates the six samples that CheckAndPlayBonusLandingSound plays. The remaining four
			// slots of the ten-slot array stay null.
			for (int i = 0; i < 6; i++)
			{
				this.pSample_BonusTrigArray[i] = new PhantomSample();
			}
			this.pSample_BonusTrigArray[0].LoadSound(this.bundle, "KISS_COLOSSAL_TRIG1");
			yield return null;
			this.pSample_BonusTrigArray[1].LoadSound(this.bundle, "KISS_COLOSSAL_TRIG2");
			yield return null;
			this.pSample_BonusTrigArray[2].LoadSound(this.bundle, "KISS_COLOSSAL_TRIG3");
			yield return null;
			this.pSample_BonusTrigArray[3].LoadSound(this.bundle, "KISS_COLOSSAL_TRIG4");
			yield return null;
			this.pSample_BonusTrigArray[4].LoadSound(this.bundle, "KISS_COLOSSAL_TRIG5");
			yield return null;
			this.pSample_BonusTrigArray[5].LoadSound(this.bundle, "KISS_COLOSSAL_TRIG6");
			yield return null;
			// Called once every load above has finished. The samples and textures are already held
			// in fields.
			this.bundle.Unload();
			InitCoroutineQueue.EndInitCoroutine();
			yield break;
		}
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			// Both are set to null, so the main and larger UI frames come only from the reel frame
			// textures set below.
			this.mainUITexture = null;
			this.pTextureColossalUI = null;
			float frameWidth = 1024f;
			float frameHeight = 720f;
			this.paychartDrawRect = new PhantomRect(0f, 0f, 1f, 1f);
			this.pTexture_DarkOverlay = new PhantomTexture(this.t2d_DarkOverlay);
			PhantomPoint reelPlateSize = new PhantomPoint();
			reelPlateSize.x = SlotUtilityFunctions.GetReelPlateDrawWidth(this.m_eSlotType);
			reelPlateSize.y = SlotUtilityFunctions.GetReelPlateDrawHeight(this.m_eSlotType);
			// The source rect 0.9375 by 0.5859375 equals 960/1024 by 600/1024, so the plates and
			// help sheets take the same region of their textures.
			this.reelPlateDrawable = new PhantomTexture(this.reelPlateTexture, reelPlateSize.x, reelPlateSize.y, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
			this.freeSpinReelPlateDrawable = new PhantomTexture(this.freeSpinReelPlateTexture, reelPlateSize.x, reelPlateSize.y, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
			float sheetWidth = 960f;
			float sheetHeight = 600f;
			// The help sheets are drawn at 960/1024 = 0.9375 of the frame width and 600/720 ≈
			// 0.833 of its height.
			this.payglass1Drawable = new PhantomTexture(this.payglass1Texture, sheetWidth / frameWidth, sheetHeight / frameHeight, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
			this.payglass2Drawable = new PhantomTexture(this.payglass2Texture, sheetWidth / frameWidth, sheetHeight / frameHeight, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
			this.payglass3Drawable = new PhantomTexture(this.payglass3Texture, sheetWidth / frameWidth, sheetHeight / frameHeight, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
			this.payglass4Drawable = new PhantomTexture(this.payglass4Texture, sheetWidth / frameWidth, sheetHeight / frameHeight, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
			this.payglass5Drawable = new PhantomTexture(this.payglass5Texture, sheetWidth / frameWidth, sheetHeight / frameHeight, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
			this.payglass6Drawable = new PhantomTexture(this.payglass6Texture, sheetWidth / frameWidth, sheetHeight / frameHeight, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
			// The frames below are found by name in the atlas data loaded by InitAssetBundles.
			this.pTextureColossalReelFrame = new PhantomTexture(this.jsonData, "ColossalReelframe", 1024, 720);
			this.pTextureMainReelFrame = new PhantomTexture(this.jsonData, "MainReelframe", 1024, 720);
			this.pTextureBigWin = new PhantomTexture(this.jsonData, "BigWin", 1532, 1058);
			this.pTextureBigWin_Plate = new PhantomTexture(this.jsonData, "BigWin_plate", 1024, 720);
			this.pTextureSuperWin = new PhantomTexture(this.jsonData, "SuperWin", 1505, 1058);
			this.pTextureSuperWin_Plate = new PhantomTexture(this.jsonData, "SuperWin_plate", 1095, 769);
			this.pTextureMegaWin = new PhantomTexture(this.jsonData, "MegaWin", 1507, 1058);
			this.pTextureMegaWin_Plate = new PhantomTexture(this.jsonData, "MegaWin_plate", 1204, 847);
			this.pTexture_Kiss_More_Free_Spins = new PhantomTexture(this.jsonData, "Retrigger", 1024, 768);
			this.pTexture_Kiss_Free_Spins = new PhantomTexture(this.jsonData, "FreeSpinsAwarded", 1024, 768);
			this.pTextureJsonTally = new PhantomTexture(this.jsonData, "CreditsWon", 1024, 720);
			// The heat meter is the Bangup_logo frame, which RenderReelPlateButtons draws clipped
			// to show how full it is.
			this.pTextureHeatMeter = new PhantomTexture(this.jsonData, "Bangup_logo", 1280, 960);
			string[] logoNames = new string[]
			{
				"Bangup_logo",
				"Base_logo",
				"Bigwin_logo",
				"Gray_logo",
				"Megawin_logo",
				"Superwin_logo"
			};
			// The same six names go into m_pInfoTextures in this order. RenderGameOverlay draws
			// entry 5 for big-win tier 3, entry 4 for tier 2 and entry 2 otherwise.
			for (int i = 0; i < 6; i++)
			{
				this.m_pInfoTextures.Add(new PhantomTexture(this.jsonData, logoNames[i], 1280, 960));
			}
		}
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
			float tileWidth = 1280f;
			float tileHeight = 720f;
			string[] textureSheetFilenameArray = new string[]
			{
				"Fireworks_01",
				"Fireworks_02",
				"Fireworks_03",
				"Fireworks_04",
				"Fireworks_05",
				"Fireworks_06",
				"Fireworks_07",
				"Fireworks_08",
				"Fireworks_09",
				"Fireworks_10",
				"Fireworks_11",
				"Fireworks_12",
				"Fireworks_13",
				"Fireworks_14",
				"Fireworks_15",
				"Fireworks_16",
				"Fireworks_17",
				"Fireworks_18",
				"Fireworks_19",
				"Fireworks_20",
				"Fireworks_21",
				"Fireworks_22",
				"Fireworks_23",
				"Fireworks_24",
				"Fireworks_25",
				"Fireworks_26",
				"Fireworks_27",
				"Fireworks_28",
				"Fireworks_29",
				"Fireworks_30"
			};
			// Thirty firework frames in one tile map. pAnimTileMapFireworks plays frames 0 to 29.
			this.pTileMapFireworks = new PhantomTileMap(this.jsonData, textureSheetFilenameArray, 1280, 720, 5f, 2.8125f);
			// Tile indices follow this list. 0 and 1 are the bottom and top bonus halves, 10 is
			// the wild at rest and 11-54 are its 44 animation frames. 55-58 and 59-62 are the high
			// symbols that InitAnimatingTileMaps gives to symbols 4-7 and 0-3.
			textureSheetFilenameArray = new string[]
			{
				"Bonus_bot",
				"Bonus_top",
				"Hi_3",
				"Lo1",
				"Lo2",
				"Lo3",
				"Lo4",
				"Mid1",
				"Mid2",
				"Mid3",
				"Wild",
				"Wild_Anim_01",
				"Wild_Anim_02",
				"Wild_Anim_03",
				"Wild_Anim_04",
				"Wild_Anim_05",
				"Wild_Anim_06",
				"Wild_Anim_07",
				"Wild_Anim_08",
				"Wild_Anim_09",
				"Wild_Anim_10",
				"Wild_Anim_11",
				"Wild_Anim_12",
				"Wild_Anim_13",
				"Wild_Anim_14",
				"Wild_Anim_15",
				"Wild_Anim_16",
				"Wild_Anim_17",
				"Wild_Anim_18",
				"Wild_Anim_19",
				"Wild_Anim_20",
				"Wild_Anim_21",
				"Wild_Anim_22",
				"Wild_Anim_23",
				"Wild_Anim_24",
				"Wild_Anim_25",
				"Wild_Anim_26",
				"Wild_Anim_27",
				"Wild_Anim_28",
				"Wild_Anim_29",
				"Wild_Anim_30",
				"Wild_Anim_31",
				"Wild_Anim_32",
				"Wild_Anim_33",
				"Wild_Anim_34",
				"Wild_Anim_35",
				"Wild_Anim_36",
				"Wild_Anim_37",
				"Wild_Anim_38",
				"Wild_Anim_39",
				"Wild_Anim_40",
				"Wild_Anim_41",
				"Wild_Anim_42",
				"Wild_Anim_43",
				"Wild_Anim_44",
				"H2A2",
				"H2B2",
				"H2C2",
				"H2D2",
				"Hi_1/H1A2",
				"Hi_1/H1B2",
				"Hi_1/H1C2_L",
				"Hi_1/H1D2"
			};
			this.tileMapSymbolsKiss = new PhantomTileMap(this.jsonData, textureSheetFilenameArray, 1280, 720, 1f, 0.7555f);
			// Order matters because InitAnimatingTileMaps picks entries by index. E sits second in
			// each group of eight, so letters A to H are at 10,12,13,14,11,15,16,17 and at
			// 18,20,21,22,19,23,24,25.
			textureSheetFilenameArray = new string[]
			{
				"Bonus_bot_Small",
				"Bonus_top_Small",
				"SmallTongue",
				"LoAce_Small",
				"LoKing_Small",
				"LoQueen_Small",
				"LoJack_Small",
				"MidA_Small",
				"MidB_Small",
				"MidC_Small",
				"StarchildA",
				"StarchildE",
				"StarchildB",
				"StarchildC",
				"StarchildD",
				"StarchildF",
				"StarchildG",
				"StarchildH",
				"DemonA",
				"DemonE",
				"DemonB",
				"DemonC",
				"DemonD",
				"DemonF",
				"DemonG",
				"DemonH"
			};
			// Bounded by the 26-slot array, which matches this list's length one to one.
			for (int i = 0; i < this.tileMapColossalSymbolKiss.Length; i++)
			{
				this.tileMapColossalSymbolKiss[i] = new PhantomTileMap(this.jsonData, textureSheetFilenameArray[i], (int)tileWidth, (int)tileHeight, 1f, 0.7555089f);
			}
			// Used only by the larger wild, symbol 47, for both its resting and animating frames.
			this.pTileMapWildAnimKiss = new PhantomTileMap(this.jsonData, "Wild_Anim_Small_", (int)tileWidth, (int)tileHeight, 1f, 0.7555089f);
			// Main-reel anticipation is played as frames 0-14 at 16 per second by
			// anticipationMainReelAnimatingTileMap.
			this.tileMapMainReelsAnticipation = new PhantomTileMap(this.mainReelsAnticipationTexture, 0.12109375f, 0.3513889f, 155f, 322f, 6, 3, 1, 1024f, 1024f);
			this.anticipationMainReelAnimatingTileMap = new AnimatingTileMap(this.tileMapMainReelsAnticipation, 0, 14, 16f);
			this.tileMapColossalReelsAnticipation = new PhantomTileMap(this.colossalReelsAnticipationTexture, 0.08828125f, 0.625f, 113f, 600f, 8, 1, 1, 1024f, 1024f);
			this.tileMapColossalReelsAnticipation.AddTexture(this.colossalReelsAnticipation2Texture, 7, 1, 1024f, 1024f);
			textureSheetFilenameArray = new string[]
			{
				"Bangup_logo",
				"Base_logo",
				"Bigwin_logo",
				"Gray_logo",
				"Megawin_logo",
				"Superwin_logo"
			};
			// The same six logo names as the info textures. RenderGameLogoAndInfoBanners draws
			// tile 1 (Base_logo) or tile 3 (Gray_logo) from this map.
			this.pTileMapKissLogos = new PhantomTileMap(this.jsonData, textureSheetFilenameArray, 1280, 720, 1f, 0.7947f);
			this.tileMapNovaSpray = new PhantomTileMap(this.jsonData, "Nova_Logo_", 1280, 720, 1f, 1f);
			// Separate full-wild animations sized for the main reels and the larger reels. The
			// sprites at indices 0-4 and 5-9 use them.
			this.pTileMapWildTransfer = new PhantomTileMap(this.jsonData, "Full_Wild_MainReels_", 1280, 720, 1.6865f, 1.236f);
			this.pTileMapWildColossalTransfer = new PhantomTileMap(this.jsonData, "Full_Wild_Colossal_", 1280, 720, 1.5873f, 0.9099f);
			// Large sheets serve the main reels and Small sheets serve the larger reels, matching
			// how InitPhantomSprites assigns sprites 0-4 and 5-9.
			this.pTileMapBonusLandBot = new PhantomTileMap(this.jsonData, "Bonus_Bot_Hit/BonusBot_Hit_Large_", 1280, 720, 1f, 0.7555f);
			this.pTileMapBonusLand = new PhantomTileMap(this.jsonData, "Bonus_Top_Hit/BonusTop_Hit_Large_", 1280, 720, 1f, 0.7555f);
			this.pTileMapBonusAnimBot = new PhantomTileMap(this.jsonData, "Bonus_Bot_Anim/BonusBot_Anim_Large_", 1280, 720, 1f, 0.7555f);
			this.pTileMapBonusAnim = new PhantomTileMap(this.jsonData, "Bonus_Top_Anim/BonusTop_Anim_Large_", 1280, 720, 1f, 0.7555f);
			this.pTileMapColossalBonusLandBot = new PhantomTileMap(this.jsonData, "Bonus_Bot_Hit/BonusBot_Hit_Small_", 1280, 720, 1f, 0.7555f);
			this.pTileMapColossalBonusLand = new PhantomTileMap(this.jsonData, "Bonus_Top_Hit/BonusTop_Hit_Small_", 1280, 720, 1f, 0.7555f);
			this.pTileMapColossalBonusAnimBot = new PhantomTileMap(this.jsonData, "Bonus_Bot_Anim/BonusBot_Anim_Small_", 1280, 720, 1f, 0.7555f);
			this.pTileMapColossalBonusAnim = new PhantomTileMap(this.jsonData, "Bonus_Top_Anim/BonusTop_Anim_Small_", 1280, 720, 1f, 0.7555f);
			this.tileMapKissFSLogo = new PhantomTileMap(this.jsonData, "FS_Logo_", 1280, 720, 1f, 0.7947f);
			this.tileMapKissFSSpeakers = new PhantomTileMap(this.jsonData, "Speakers_", 1280, 720, 1.0154f, 1.0154f);
			this.pTileMapBigWinFire = new PhantomTileMap(this.jsonData, "FlameLoop_", 1280, 720, 1.107f, 1.0737f);
			this.pTileMapBigWinLights = new PhantomTileMap(this.jsonData, "BigWin_Lights_", 1280, 720, 1.162f, 1.05f);
		}
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			// Indexed by symbol id, with all 58 slots filled. Ids 0-18 and 23-49 get frames from
			// the sheets, and 19-22 and 50-57 get maps with no texture.
			this.animatingSymbols = new AnimatingTileMap[COLOSSAL_KISS_SYMBOL_COUNT];
			// Main symbols use tiles of tileMapSymbolsKiss. Ids 0-3 use 59-62 and 4-7 use 55-58.
			// Ids 8-15 use 2, 7, 8, 9, 3, 4, 5, 6. Ids 17 and 18 use the bonus halves at tiles 1
			// and 0.
			this.animatingSymbols[0] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 59, 0, 0, 16f);
			this.animatingSymbols[1] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 60, 0, 0, 16f);
			this.animatingSymbols[2] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 61, 0, 0, 16f);
			this.animatingSymbols[3] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 62, 0, 0, 16f);
			this.animatingSymbols[4] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 55, 0, 0, 16f);
			this.animatingSymbols[5] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 56, 0, 0, 16f);
			this.animatingSymbols[6] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 57, 0, 0, 16f);
			this.animatingSymbols[7] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 58, 0, 0, 16f);
			this.animatingSymbols[8] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 2, 0, 0, 16f);
			this.animatingSymbols[9] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 7, 0, 0, 16f);
			this.animatingSymbols[10] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 8, 0, 0, 16f);
			this.animatingSymbols[11] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 9, 0, 0, 16f);
			this.animatingSymbols[12] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 3, 0, 0, 16f);
			this.animatingSymbols[13] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 4, 0, 0, 16f);
			this.animatingSymbols[14] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 5, 0, 0, 16f);
			this.animatingSymbols[15] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 6, 0, 0, 16f);
			this.animatingSymbols[17] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 1, 0, 0, 16f);
			this.animatingSymbols[18] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 0, 0, 0, 16f);
			// The wild shows tile 10 at rest and runs frames 11-54 when animating. The remaining
			// arguments are passed as given.
			this.animatingSymbols[16] = new AnimatingTileMap(this.tileMapSymbolsKiss, this.tileMapSymbolsKiss, 10, 11, 54, 12f, true, 0.5f, 39, 39);
			// Each larger id from 23 to 49 takes one of the 26 colossal sheets. Ids 23-30 read
			// sheets 18,20,21,22,19,23,24,25 to undo the E-second order, and 31-38 do the same
			// with 10-17.
			this.animatingSymbols[23] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[18], null, 0, 0, 0, 16f);
			this.animatingSymbols[24] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[20], null, 0, 0, 0, 16f);
			this.animatingSymbols[25] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[21], null, 0, 0, 0, 16f);
			this.animatingSymbols[26] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[22], null, 0, 0, 0, 16f);
			this.animatingSymbols[27] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[19], null, 0, 0, 0, 16f);
			this.animatingSymbols[28] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[23], null, 0, 0, 0, 16f);
			this.animatingSymbols[29] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[24], null, 0, 0, 0, 16f);
			this.animatingSymbols[30] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[25], null, 0, 0, 0, 16f);
			this.animatingSymbols[31] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[10], null, 0, 0, 0, 16f);
			this.animatingSymbols[32] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[12], null, 0, 0, 0, 16f);
			this.animatingSymbols[33] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[13], null, 0, 0, 0, 16f);
			this.animatingSymbols[34] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[14], null, 0, 0, 0, 16f);
			this.animatingSymbols[35] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[11], null, 0, 0, 0, 16f);
			this.animatingSymbols[36] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[15], null, 0, 0, 0, 16f);
			this.animatingSymbols[37] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[16], null, 0, 0, 0, 16f);
			this.animatingSymbols[38] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[17], null, 0, 0, 0, 16f);
			this.animatingSymbols[39] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[2], null, 0, 0, 0, 16f);
			this.animatingSymbols[40] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[7], null, 0, 0, 0, 16f);
			this.animatingSymbols[41] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[8], null, 0, 0, 0, 16f);
			this.animatingSymbols[42] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[9], null, 0, 0, 0, 16f);
			this.animatingSymbols[43] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[3], null, 0, 0, 0, 16f);
			this.animatingSymbols[44] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[4], null, 0, 0, 0, 16f);
			this.animatingSymbols[45] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[5], null, 0, 0, 0, 16f);
			this.animatingSymbols[46] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[6], null, 0, 0, 0, 16f);
			this.animatingSymbols[48] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[1], null, 0, 0, 0, 16f);
			this.animatingSymbols[49] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[0], null, 0, 0, 0, 16f);
			// The larger wild runs frames 0-43 of the Wild_Anim_Small_ map at 12 per second.
			this.animatingSymbols[47] = new AnimatingTileMap(this.pTileMapWildAnimKiss, this.pTileMapWildAnimKiss, 0, 0, 43, 12f, true, 500f, 27, 27);
			// Cluster ids get maps with no texture, so every slot is non-null when symbols are
			// drawn or animated by id.
			for (int i = 19; i <= 22; i++)
			{
				this.animatingSymbols[i] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);
			}
			for (int j = 50; j <= 57; j++)
			{
				this.animatingSymbols[j] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);
			}
			// Five of each per-column map, so main reel q and larger reel q + 5 share index q.
			for (int k = 0; k < 5; k++)
			{
				this.pAnimTileMapWildTransfer[k] = new AnimatingTileMap(this.pTileMapWildTransfer, 0, 35, 16f);
				this.pAnimTileMapWildColossalTransfer[k] = new AnimatingTileMap(this.pTileMapWildColossalTransfer, 0, 41, 16f);
				this.pAnimTileMapBonusLand[k] = new AnimatingTileMap(this.pTileMapBonusLand, 0, 24, 16f, false);
				this.pAnimTileMapBonusLandBot[k] = new AnimatingTileMap(this.pTileMapBonusLandBot, 0, 24, 16f, false);
				// Land maps get false and Anim maps get true as the last argument. The Anim
				// sprites are the ones left visible as trigger highlights.
				this.pAnimTileMapBonusAnim[k] = new AnimatingTileMap(this.pTileMapBonusAnim, 0, 53, 16f, true);
				this.pAnimTileMapBonusAnimBot[k] = new AnimatingTileMap(this.pTileMapBonusAnimBot, 0, 53, 16f, true);
				this.pAnimTileMapColossalBonusLand[k] = new AnimatingTileMap(this.pTileMapColossalBonusLand, 0, 24, 16f, false);
				this.pAnimTileMapColossalBonusLandBot[k] = new AnimatingTileMap(this.pTileMapColossalBonusLandBot, 0, 24, 16f, false);
				this.pAnimTileMapColossalBonusAnim[k] = new AnimatingTileMap(this.pTileMapColossalBonusAnim, 0, 53, 16f, true);
				this.pAnimTileMapColossalBonusAnimBot[k] = new AnimatingTileMap(this.pTileMapColossalBonusAnimBot, 0, 53, 16f, true);
			}
			// The larger-reel anticipation effect, frames 0-14 at 16 per second, which
			// RenderGameOverlay draws when a reel from 5 up is anticipating.
			this.anticipationColossalAnimatingTileMap = new AnimatingTileMap(this.tileMapColossalReelsAnticipation, 0, 14, 16f);
			this.pAnimTileMapKissFSLogo = new AnimatingTileMap(this.tileMapKissFSLogo, 0, 15, 12f);
			// Ping-pong, so the free-spin logo and speakers play back and forth while shown.
			this.pAnimTileMapKissFSLogo.SetPingPong(true);
			this.pAnimTileMapKissFSSpeakers = new AnimatingTileMap(this.tileMapKissFSSpeakers, 0, 20, 16f);
			this.pAnimTileMapKissFSSpeakers.SetPingPong(true);
			this.pAnimTileMapFireworks = new AnimatingTileMap(this.pTileMapFireworks, 0, 29, 12f);
			this.pAnimTileMapBigWinFire = new AnimatingTileMap(this.pTileMapBigWinFire, 0, 19, 30f);
			this.pAnimTileMapBigWinLights = new AnimatingTileMap(this.pTileMapBigWinLights, 0, 19, 16f);
			this.pAnimTileMapNovaSpray = new AnimatingTileMap(this.tileMapNovaSpray, 0, 31, 16f);
		}
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
			// Glyph rects are fractions of the font texture. For example, the '$' width of 0.0801
			// on a 512-pixel texture is about 41 pixels.
			this.pFont_FreeSpinsAwardedFont = new PhantomFont(this.freeSpinsAwardedFontTexture, 512f, 128f);
			this.pFont_FreeSpinsAwardedFont.AddCharacter('$', new PhantomRect(0f, 0f, 0.0801f, 0.6484f));
			this.pFont_FreeSpinsAwardedFont.AddCharacter(',', new PhantomRect(0.0801f, 0f, 0.0391f, 0.6484f));
			this.pFont_FreeSpinsAwardedFont.AddCharacter('.', new PhantomRect(0.1191f, 0f, 0.041f, 0.6484f));
			this.pFont_FreeSpinsAwardedFont.AddCharacter('0', new PhantomRect(0.1602f, 0f, 0.0781f, 0.6484f));
			this.pFont_FreeSpinsAwardedFont.AddCharacter('1', new PhantomRect(0.2383f, 0f, 0.0625f, 0.6484f));
			this.pFont_FreeSpinsAwardedFont.AddCharacter('2', new PhantomRect(0.3008f, 0f, 0.0762f, 0.6484f));
			this.pFont_FreeSpinsAwardedFont.AddCharacter('3', new PhantomRect(0.377f, 0f, 0.0781f, 0.6484f));
			this.pFont_FreeSpinsAwardedFont.AddCharacter('4', new PhantomRect(0.4551f, 0f, 0.0801f, 0.6484f));
			this.pFont_FreeSpinsAwardedFont.AddCharacter('5', new PhantomRect(0.5352f, 0f, 0.0762f, 0.6484f));
			this.pFont_FreeSpinsAwardedFont.AddCharacter('6', new PhantomRect(0.6113f, 0f, 0.0781f, 0.6484f));
			this.pFont_FreeSpinsAwardedFont.AddCharacter('7', new PhantomRect(0.6895f, 0f, 0.0684f, 0.6484f));
			this.pFont_FreeSpinsAwardedFont.AddCharacter('8', new PhantomRect(0.7578f, 0f, 0.0781f, 0.6484f));
			this.pFont_FreeSpinsAwardedFont.AddCharacter('9', new PhantomRect(0.8359f, 0f, 0.0762f, 0.6484f));
			// The tally font sits on a 1024 by 64 texture. A glyph height of 0.5469 comes to about
			// 35 pixels.
			this.newCreditsWonFont = new PhantomFont(this.newCreditsWonFontTexture, 1024f, 64f);
			this.newCreditsWonFont.AddCharacter('$', new PhantomRect(0f, 0f, 0.0596f, 0.5469f));
			this.newCreditsWonFont.AddCharacter(',', new PhantomRect(0.0596f, 0f, 0.0264f, 0.5469f));
			this.newCreditsWonFont.AddCharacter('.', new PhantomRect(0.0859f, 0f, 0.0283f, 0.5469f));
			this.newCreditsWonFont.AddCharacter('0', new PhantomRect(0.1143f, 0f, 0.0566f, 0.5469f));
			this.newCreditsWonFont.AddCharacter('1', new PhantomRect(0.1709f, 0f, 0.0439f, 0.5469f));
			this.newCreditsWonFont.AddCharacter('2', new PhantomRect(0.2148f, 0f, 0.0547f, 0.5469f));
			this.newCreditsWonFont.AddCharacter('3', new PhantomRect(0.2695f, 0f, 0.0566f, 0.5469f));
			this.newCreditsWonFont.AddCharacter('4', new PhantomRect(0.3262f, 0f, 0.0586f, 0.5469f));
			this.newCreditsWonFont.AddCharacter('5', new PhantomRect(0.3848f, 0f, 0.0576f, 0.5469f));
			this.newCreditsWonFont.AddCharacter('6', new PhantomRect(0.4424f, 0f, 0.0566f, 0.5469f));
			this.newCreditsWonFont.AddCharacter('7', new PhantomRect(0.499f, 0f, 0.0488f, 0.5469f));
			this.newCreditsWonFont.AddCharacter('8', new PhantomRect(0.5479f, 0f, 0.0566f, 0.5469f));
			this.newCreditsWonFont.AddCharacter('9', new PhantomRect(0.6045f, 0f, 0.0566f, 0.5469f));
			// Same texture and glyph rects as pFont_FreeSpinsAwardedFont, but a separate font
			// object used by the retrigger count text.
			this.pFont_MoreFSAwardedFont = new PhantomFont(this.freeSpinsAwardedFontTexture, 512f, 128f);
			this.pFont_MoreFSAwardedFont.AddCharacter('$', new PhantomRect(0f, 0f, 0.0801f, 0.6484f));
			this.pFont_MoreFSAwardedFont.AddCharacter(',', new PhantomRect(0.0801f, 0f, 0.0391f, 0.6484f));
			this.pFont_MoreFSAwardedFont.AddCharacter('.', new PhantomRect(0.1191f, 0f, 0.041f, 0.6484f));
			this.pFont_MoreFSAwardedFont.AddCharacter('0', new PhantomRect(0.1602f, 0f, 0.0781f, 0.6484f));
			this.pFont_MoreFSAwardedFont.AddCharacter('1', new PhantomRect(0.2383f, 0f, 0.0625f, 0.6484f));
			this.pFont_MoreFSAwardedFont.AddCharacter('2', new PhantomRect(0.3008f, 0f, 0.0762f, 0.6484f));
			this.pFont_MoreFSAwardedFont.AddCharacter('3', new PhantomRect(0.377f, 0f, 0.0781f, 0.6484f));
			this.pFont_MoreFSAwardedFont.AddCharacter('4', new PhantomRect(0.4551f, 0f, 0.0801f, 0.6484f));
			this.pFont_MoreFSAwardedFont.AddCharacter('5', new PhantomRect(0.5352f, 0f, 0.0762f, 0.6484f));
			this.pFont_MoreFSAwardedFont.AddCharacter('6', new PhantomRect(0.6113f, 0f, 0.0781f, 0.6484f));
			this.pFont_MoreFSAwardedFont.AddCharacter('7', new PhantomRect(0.6895f, 0f, 0.0684f, 0.6484f));
			this.pFont_MoreFSAwardedFont.AddCharacter('8', new PhantomRect(0.7578f, 0f, 0.0781f, 0.6484f));
			this.pFont_MoreFSAwardedFont.AddCharacter('9', new PhantomRect(0.8359f, 0f, 0.0762f, 0.6484f));
		}
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
		}
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			// Sprites with empty text serve only as holders for timed, sound and fade actions.
			this.pSpriteDummyBigWinMusic = new PhantomSprite(string.Empty, this.pFont_FreeSpinsAwardedFont);
			this.pSpriteDummyTransfer = new PhantomSprite(string.Empty, this.pFont_FreeSpinsAwardedFont);
			// The transition composition is centred on the reel plate and starts fully faded, so
			// it shows only once UpdateFreeSpinsTriggeredState fades it in.
			this.psFreeSpinTransition = new PhantomSprite(this.transitionAnimationComp);
			this.psFreeSpinTransition.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType));
			this.psFreeSpinTransition.SetFadeLevel(0f);
			this.pSprite_DummySprite = new PhantomSprite(string.Empty, this.newCreditsWonFont);
			this.pSprite_DummySprite.SetFadeLevel(0f);
			this.pSprite_TallyBox = new PhantomSprite(this.pTextureJsonTally);
			this.pSprite_TallyBox.SetFadeLevel(0f);
			this.pSprite_TallyBox.SetXScale(0.9f);
			this.pSprite_TallyBox.SetYScale(0.9f);
			// The tally panel and its text start hidden. InitBonus fades both in for 3000 ms when
			// the tally bonus (ID 2) starts.
			this.pSprite_TallyBox.SetMidPosition(0.49f, 0.335f);
			this.pSpriteNovaSpray = new PhantomSprite(this.pAnimTileMapNovaSpray);
			this.pSprite_TextTally = new PhantomSprite(string.Empty, this.newCreditsWonFont);
			this.pSprite_TextTally.SetFadeLevel(0f);
			this.pSprite_TextTally.SetXScale(0.5f);
			this.pSprite_TextTally.SetYScale(2f);
			this.pSprite_TextTally.SetMidPosition(0.5f, 0.5f);
			this.pSprite_MoreFreeSpins = new PhantomSprite(this.pTexture_Kiss_More_Free_Spins);
			this.pSprite_MoreFreeSpins.SetFadeLevel(0f);
			this.pSprite_MoreFreeSpins.SetMidPosition(0.5f, 0.35f);
			this.pSprite_MoreFreeSpins.SetXScale(0.9f);
			this.pSprite_MoreFreeSpins.SetYScale(0.9f);
			this.pSprite_TextMoreFSAwarded = new PhantomSprite(string.Empty, this.pFont_MoreFSAwardedFont);
			this.pSprite_TextMoreFSAwarded.SetFadeLevel(0f);
			this.pSprite_TextMoreFSAwarded.SetMidPosition(0.5f, 0.3f);
			this.pSprite_FreeSpinsAwarded = new PhantomSprite(this.pTexture_Kiss_Free_Spins);
			this.pSprite_FreeSpinsAwarded.SetFadeLevel(0f);
			this.pSprite_FreeSpinsAwarded.SetMidPosition(0.5f, 0.625f);
			this.pSprite_FreeSpinsAwarded.SetXScale(0.5f);
			this.pSprite_FreeSpinsAwarded.SetYScale(0.55f);
			this.pSprite_TextFSAwarded = new PhantomSprite(string.Empty, this.pFont_FreeSpinsAwardedFont);
			this.pSprite_TextFSAwarded.SetFadeLevel(0f);
			this.pSprite_TextFSAwarded.SetMidPosition(0.5f, 0.6f);
			this.pSprite_TextFSAwarded.SetXScale(0.5f);
			this.pSprite_TextFSAwarded.SetYScale(0.5f);
			this.pSprite_DarkOverlay = new PhantomSprite(this.pTexture_DarkOverlay);
			this.pSprite_DarkOverlay.SetFadeLevel(0f);
			this.pSprite_DarkOverlay.SetMidPosition(0.5f, 0.4f);
			this.pSprite_DarkOverlay.SetXScale(0.8f);
			this.pSprite_DarkOverlay.SetYScale(0.9f);
			this.pSpriteFireworks = new PhantomSprite(this.pAnimTileMapFireworks);
			this.pSpriteFireworks.SetFadeLevel(0f);
			this.pSpriteFireworks.SetMidPosition(0.5f, 0.5f);
			this.pSpriteBigWinFire = new PhantomSprite(this.pAnimTileMapBigWinFire);
			this.pSpriteBigWinFire.SetFadeLevel(0f);
			this.pSpriteBigWinFire.SetMidPosition(0.34f, 0.18f);
			this.pSpriteBigWinLights = new PhantomSprite(this.pAnimTileMapBigWinLights);
			this.pSpriteBigWinLights.SetFadeLevel(0f);
			this.pSpriteBigWinLights.SetMidPosition(0.45f, 0.2f);
			// Main transfer sprites are centred on row 2 of each reel and shifted by half a symbol
			// height in y. They start hidden until BeginTransferWilds fades them in.
			for (int q = 0; q < 5; q++)
			{
				this.pWildTransferSprites[q] = new PhantomSprite(this.pAnimTileMapWildTransfer[q]);
				PhantomPoint symbolMidPosition = new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(q, 2, this.m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(q, 2, this.m_eSlotType).y);
				symbolMidPosition.y += SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f;
				this.pWildTransferSprites[q].SetMidPosition(symbolMidPosition);
				this.pWildTransferSprites[q].SetFadeLevel(0f);
				// One timer sprite per main reel. Its queued 700 ms dummy action delays the swap
				// to wilds in UpdateGameOverlayLayer.
				this.psWildReelsTimer[q] = new PhantomSprite(string.Empty, this.newCreditsWonFont);
			}
			for (int reel = 0; reel < 5; reel++)
			{
				this.pBonusLandingSprites[reel] = new PhantomSprite(this.pAnimTileMapBonusLand[reel]);
				this.pBonusAnimatingSprites[reel] = new PhantomSprite(this.pAnimTileMapBonusAnim[reel]);
				this.pBonusLandingSprites[reel].SetFadeLevel(0f);
				this.pBonusAnimatingSprites[reel].SetFadeLevel(0f);
				this.pBonusLandingSpritesBot[reel] = new PhantomSprite(this.pAnimTileMapBonusLandBot[reel]);
				this.pBonusAnimatingSpritesBot[reel] = new PhantomSprite(this.pAnimTileMapBonusAnimBot[reel]);
				this.pBonusLandingSpritesBot[reel].SetFadeLevel(0f);
				this.pBonusAnimatingSpritesBot[reel].SetFadeLevel(0f);
			}
			// Larger-reel sprites at 5-9 use the colossal maps at reel - 5. Their x comes from row
			// 6, and their y from row 5 plus the symbol height divided by 1.4.
			for (int reel = 5; reel < 10; reel++)
			{
				this.pWildTransferSprites[reel] = new PhantomSprite(this.pAnimTileMapWildColossalTransfer[reel - 5]);
				PhantomPoint symbolMidPosition = new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(reel, 6, this.m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel, 5, this.m_eSlotType).y);
				symbolMidPosition.y += SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 1.4f;
				this.pWildTransferSprites[reel].SetMidPosition(symbolMidPosition);
				this.pWildTransferSprites[reel].SetFadeLevel(0f);
				this.pBonusLandingSprites[reel] = new PhantomSprite(this.pAnimTileMapColossalBonusLand[reel - 5]);
				this.pBonusAnimatingSprites[reel] = new PhantomSprite(this.pAnimTileMapColossalBonusAnim[reel - 5]);
				this.pBonusLandingSprites[reel].SetFadeLevel(0f);
				this.pBonusAnimatingSprites[reel].SetFadeLevel(0f);
				this.pBonusLandingSpritesBot[reel] = new PhantomSprite(this.pAnimTileMapColossalBonusLandBot[reel - 5]);
				this.pBonusAnimatingSpritesBot[reel] = new PhantomSprite(this.pAnimTileMapColossalBonusAnimBot[reel - 5]);
				this.pBonusLandingSpritesBot[reel].SetFadeLevel(0f);
				this.pBonusAnimatingSpritesBot[reel].SetFadeLevel(0f);
			}
		}
		public override void InitButtons()
		{
			// Starts hidden and disabled, and InitFreeSpinsTriggered hides it again, so the
			// free-spin entry here moves on without it.
			base.InitButtons();
			this.touchToStartButton.SetMidPosition(new PhantomPoint(0.5f, 0.62f));
			this.touchToStartButton.SetEnabled(false);
			this.touchToStartButton.SetVisible(false);
		}
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
			// The rect the heat meter is drawn into. RenderReelPlateButtons clips it to show how
			// full it is.
			this.heatMeterRect = new PhantomRect(0.15917969f, 0.059722222f, 0.3642578f, 0.16666667f);
		}
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			// A static flag, so it applies to the base class as a whole rather than to this
			// instance.
			JackpotPartyColossalReelsSlotGame.usesStandardHeatMeterBonus = true;
			// The wild-transfer flag is read by GetSymbolImageIndex and HandleReelLandedEvent, and
			// must be on for transfers to start or show.
			this.usesWildTransferBonus = true;
			this.usesWildReelNudgeBonus = true;
			// Clears any pending symbol swap left over from before.
			for (int q = 0; q < 5; q++)
			{
				this.bNeedToChangeSymbols[q] = false;
			}
		}
		public override void InitMathModel()
		{
			// Maps 248 math-model symbol ids to the symbol ids used on screen. Ids not listed stay
			// -1.
			int[] symbolImageIndices = new int[248];
			for (int q = 0; q < 248; q++)
			{
				symbolImageIndices[q] = -1;
			}
			symbolImageIndices[60] = 0;
			symbolImageIndices[61] = 1;
			symbolImageIndices[62] = 2;
			symbolImageIndices[63] = 3;
			symbolImageIndices[64] = 4;
			symbolImageIndices[65] = 5;
			symbolImageIndices[66] = 6;
			symbolImageIndices[67] = 7;
			// Several math ids map to the same screen id. For example, 8 and 60 both give 0, and 9
			// and 64 both give 4.
			symbolImageIndices[8] = 0;
			symbolImageIndices[9] = 4;
			symbolImageIndices[10] = 8;
			symbolImageIndices[11] = 9;
			symbolImageIndices[12] = 10;
			symbolImageIndices[13] = 11;
			symbolImageIndices[14] = 12;
			symbolImageIndices[15] = 13;
			symbolImageIndices[16] = 14;
			symbolImageIndices[17] = 15;
			symbolImageIndices[0] = 16;
			symbolImageIndices[44] = 17;
			symbolImageIndices[45] = 18;
			symbolImageIndices[90] = 23;
			symbolImageIndices[91] = 24;
			symbolImageIndices[92] = 25;
			symbolImageIndices[93] = 26;
			symbolImageIndices[94] = 27;
			symbolImageIndices[95] = 28;
			symbolImageIndices[96] = 29;
			symbolImageIndices[97] = 30;
			symbolImageIndices[102] = 31;
			symbolImageIndices[103] = 32;
			symbolImageIndices[104] = 33;
			symbolImageIndices[105] = 34;
			symbolImageIndices[106] = 35;
			symbolImageIndices[107] = 36;
			symbolImageIndices[108] = 37;
			symbolImageIndices[109] = 38;
			symbolImageIndices[77] = 39;
			symbolImageIndices[78] = 40;
			symbolImageIndices[79] = 41;
			symbolImageIndices[80] = 42;
			symbolImageIndices[81] = 43;
			symbolImageIndices[82] = 44;
			symbolImageIndices[83] = 45;
			symbolImageIndices[84] = 46;
			symbolImageIndices[72] = 47;
			symbolImageIndices[88] = 48;
			symbolImageIndices[89] = 49;
			int offset = 0;
			// With offset 0-3, math ids 68-71 map to cluster ids 19-22.
			for (int i = 19; i <= 22; i++)
			{
				offset = i - 19;
				symbolImageIndices[68 + offset] = i;
			}
			// Math ids 114-121 map to the larger cluster ids 50-57.
			for (int j = 50; j <= 57; j++)
			{
				offset = j - 50;
				symbolImageIndices[114 + offset] = j;
			}
			// The table is handed to the math model before InitMathVars runs.
			this.mathModel.SetSymbolImageIndices(symbolImageIndices);
			this.mathModel.InitMathVars();
		}
		public override void Init()
		{
			// Reels are built before their probabilities, because InitReelProbs passes slotReels
			// to the math model. Saved reels and bonus coordinates follow.
			base.Init();
			this.InitPaylineRenderer();
			this.InitSymbolPays();
			this.InitReels();
			this.InitReelProbs();
			this.SetSavedReels();
			this.InitBonusCoords();
		}
		protected override void InitRevInfo()
		{
			this.revKeywordSubstitionIdString = "$Id: ColossalKissSlotGame.cs 10932 2013-04-17 14:31:52Z builder $:";
			// Logs, at trivial debug level, the text that GetLastRevInfo returns.
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + base.GetLastRevInfo());
		}
		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			// The four symbols 0-3 share rank 0 and the four 4-7 share rank 1, matching
			// GetAnyPaySymbolRank. Symbols 8-13 get ranks 2-7. Ranks are set before the pays go to
			// the math model.
			this.iSymbolRank[0] = 0;
			this.iSymbolRank[1] = 0;
			this.iSymbolRank[2] = 0;
			this.iSymbolRank[3] = 0;
			this.iSymbolRank[4] = 1;
			this.iSymbolRank[5] = 1;
			this.iSymbolRank[6] = 1;
			this.iSymbolRank[7] = 1;
			this.iSymbolRank[8] = 2;
			this.iSymbolRank[9] = 3;
			this.iSymbolRank[10] = 4;
			this.iSymbolRank[11] = 5;
			this.iSymbolRank[12] = 6;
			this.iSymbolRank[13] = 7;
			this.mathModel.InitSymbolPays(this.symbolPays);
		}
		public override void InitReelProbs()
		{
			base.InitReelProbs();
			// Passes the current slotReels. InitFreeSpinReelProbs does the same for free spins
			// after m_bDoingFreeSpins is set during free-spin entry.
			this.mathModel.InitReelProbs(this.slotReels);
		}
		public override void InitFreeSpinReelProbs()
		{
			base.InitFreeSpinReelProbs();
			this.mathModel.InitFreeSpinReelProbs(this.slotReels);
		}
		/// <summary>
		/// Called from HandleReelLandedEvent for reel + 1. It does nothing during a skill stop or
		/// while either anticipation map is missing. Main reels slow down with the default setting
		/// and larger reels with 2000. Spin music fades over 100 ms.
		/// </summary>
		public override void DoReelAnticipation(int reel)
		{
			if (!this.m_bDoingSkillStop && this.anticipationMainReelAnimatingTileMap != null && this.anticipationColossalAnimatingTileMap != null)
			{
				// The check keeps the sound from restarting when several reels anticipate in turn.
				if (!this.anticipationSound.IsPlaying())
				{
					this.anticipationSound.Play();
				}
				this.bDoingAnticipation = true;
				this.anticipationReel = reel;
				if (reel < 5)
				{
					this.slotReels[reel].StartSlowDown();
					this.anticipationMainReelAnimatingTileMap.StartAnimating();
				}
				else
				{
					this.slotReels[reel].StartSlowDown(2000f);
					this.anticipationColossalAnimatingTileMap.StartAnimating();
				}
				this.spinMusic.SetFadeOut(100f);
			}
		}
		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			// Every sound type returns null. The samples this game uses are played directly
			// elsewhere.
			switch (eSoundType)
			{
			case SoundTypes.INTRO:
				return null;
			case SoundTypes.LEVER_PULL:
				return null;
			case SoundTypes.REEL_STOP:
				return null;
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
		public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
		{
			if (base.GetCurrentBonusID() == 0)
			{
				return null;
			}
			return null;
		}
		public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
		{
			// Countup beat in ms: 125 for the generic ding and any unlisted type, and 500 for the
			// others.
			switch (eType)
			{
			case CreditCounterLoopTypes.GENERIC_DING:
				return 125f;
			case CreditCounterLoopTypes.NORMAL:
				return 500f;
			case CreditCounterLoopTypes.SMALL_JACKPOT:
				return 500f;
			case CreditCounterLoopTypes.LARGE_JACKPOT:
				return 500f;
			default:
				return 125f;
			}
		}
		public override void SetScatterPayout()
		{
			WinningLineInfo winningLineInfo = new WinningLineInfo();
			int numBonusReels = 0;
			// Covers every reel in both grids.
			int numReelsEligibleForBonus = this.m_iTotalNumberOfReels;
			// Free spins read the free-spin landing flags and the base game reads the main ones.
			// Otherwise the two loops do the same thing.
			if (!this.m_bDoingFreeSpins)
			{
				for (int q = 0; q < this.m_iTotalNumberOfReels; q++)
				{
					// A reel flagged on landing counts once. An unflagged reel is scanned again
					// and can count twice if it shows both a main and a larger bonus half.
					if (this.bScatterFoundMain[q])
					{
						numBonusReels++;
					}
					else
					{
						if (this.GetNumberOfSymbolsOnReelIgnoringOverlays(q, this.GetBonusSymbolTop(), false) + this.GetNumberOfSymbolsOnReelIgnoringOverlays(q, this.GetBonusSymbolBottom(), false) > 0)
						{
							numBonusReels++;
						}
						if (this.GetNumberOfSymbolsOnReelIgnoringOverlays(q, this.GetColossalBonusSymbolTop(), false) + this.GetNumberOfSymbolsOnReelIgnoringOverlays(q, this.GetColossalBonusSymbolBottom(), false) > 0)
						{
							numBonusReels++;
						}
					}
				}
			}
			else
			{
				for (int q = 0; q < this.m_iTotalNumberOfReels; q++)
				{
					if (this.bScatterFoundFS[q])
					{
						numBonusReels++;
					}
					else
					{
						if (this.GetNumberOfSymbolsOnReelIgnoringOverlays(q, this.GetBonusSymbolTop(), false) + this.GetNumberOfSymbolsOnReelIgnoringOverlays(q, this.GetBonusSymbolBottom(), false) > 0)
						{
							numBonusReels++;
						}
						if (this.GetNumberOfSymbolsOnReelIgnoringOverlays(q, this.GetColossalBonusSymbolTop(), false) + this.GetNumberOfSymbolsOnReelIgnoringOverlays(q, this.GetColossalBonusSymbolBottom(), false) > 0)
						{
							numBonusReels++;
						}
					}
				}
			}
			// Capped at five. For example, six reels with bonus halves pay as five.
			if (numBonusReels > 5)
			{
				numBonusReels = 5;
			}
			// Below three, the landing and highlight flags are cleared so no highlight or replay
			// follows. In free spins the base-game highlight flags are kept for the replay after
			// free spins.
			if (numBonusReels < 3)
			{
				for (int q = 0; q < this.m_iTotalNumberOfReels; q++)
				{
					this.bScatterFoundFS[q] = false;
					this.bScatterFoundMain[q] = false;
					if (!this.m_bDoingFreeSpins)
					{
						this.bAnimatingThisReelBonus[q] = false;
					}
					this.bAnimatingThisFSReelBonus[q] = false;
				}
			}
			// Worked example: four bonus reels at a total bet of 200 pay GetSymbolPayout(17, 4)
			// times 200, which is then scaled by the payout and power multipliers.
			long scatterPay = this.GetSymbolPayout(this.GetScatterSymbol(), numBonusReels) * this.GetTotalBetAmount(false);
			if (scatterPay > 0L)
			{
				winningLineInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				winningLineInfo.paylineIndex = -1;
				winningLineInfo.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(this.m_eSlotType);
				winningLineInfo.creditsWon = scatterPay * (long)this.GetMultiplierForPayout() * (long)this.m_iPowerMultiplier;
				winningLineInfo.winningSymbolCount = numBonusReels;
				winningLineInfo.ClearWinningSymbols();
				winningLineInfo.AddWinningSymbol(this.GetScatterSymbol());
				// Records at most one bonus cell per reel, the first from row 1 on, for
				// highlighting.
				for (int q = 0; q < numReelsEligibleForBonus; q++)
				{
					bool bonusFoundOnReel = false;
					// Rows 1 to the row count are scanned. The larger reels, from 5 up, use their
					// own row count.
					int stateMachineHeight = SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType) + 1;
					if (q > 4)
					{
						stateMachineHeight = SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType) + 1;
					}
					for (int row = 1; !bonusFoundOnReel && row < stateMachineHeight; row++)
					{
						int symbolOnReel = this.GetSymbolImageIndexIgnoringOverlays(q, row);
						if (symbolOnReel == this.GetBonusSymbolTop() || symbolOnReel == this.GetBonusSymbolBottom() || symbolOnReel == this.GetColossalBonusSymbolTop() || symbolOnReel == this.GetColossalBonusSymbolBottom())
						{
							bonusFoundOnReel = true;
							winningLineInfo.AddSymbolOfInterest(q, row);
						}
					}
				}
				winningLineInfo.text = this.GetScatterPaidText(winningLineInfo.creditsWon);
				this.AddWinningLine(winningLineInfo);
				// Broadcast only when the scatter pays something.
				SlotEventDispatcher.Broadcast(new SlotEventScatterPay(numBonusReels, this.m_bDoingFreeSpins, winningLineInfo.creditsWon));
			}
		}
		public override void RenderReelPlateButtons()
		{
			// All three tiers draw the same lights and fire, and only after the nova spray's
			// actions finish at 2000 ms.
			if (this.bShowingBigWin)
			{
				if (this.howBigWin == 3)
				{
					if (this.pSpriteNovaSpray.ActionsComplete())
					{
						this.pSpriteBigWinLights.Update();
						this.pSpriteBigWinFire.Update();
						this.pSpriteBigWinFire.Draw();
						this.pSpriteBigWinLights.Draw();
					}
				}
				else if (this.howBigWin == 2)
				{
					if (this.pSpriteNovaSpray.ActionsComplete())
					{
						this.pSpriteBigWinLights.Update();
						this.pSpriteBigWinFire.Update();
						this.pSpriteBigWinFire.Draw();
						this.pSpriteBigWinLights.Draw();
					}
				}
				else if (this.pSpriteNovaSpray.ActionsComplete())
				{
					this.pSpriteBigWinLights.Update();
					this.pSpriteBigWinFire.Update();
					this.pSpriteBigWinFire.Draw();
					this.pSpriteBigWinLights.Draw();
				}
			}
			// Heat meter clip: the top edge rises 0.82% of the meter height per payline shown.
			// With 50 shown the top is y + 0.41h, and with 100 it is y, the full meter. At 0 the
			// clip starts at y + h, so nothing is drawn.
			if (this.currentPaylineShown > 0)
			{
				DrawUtils.SetClipRect(new PhantomRect(this.heatMeterRect.x, this.heatMeterRect.y + this.heatMeterRect.h * 0.82f - this.heatMeterRect.h * 0.82f / 100f * (float)this.currentPaylineShown, this.heatMeterRect.w, this.heatMeterRect.h));
			}
			else
			{
				DrawUtils.SetClipRect(new PhantomRect(this.heatMeterRect.x, this.heatMeterRect.y + this.heatMeterRect.h, this.heatMeterRect.w, this.heatMeterRect.h));
			}
			this.pTextureHeatMeter.Draw(this.heatMeterRect, null);
			DrawUtils.UnSetClipRect();
			this.pTextureColossalReelFrame.Draw(this.r_ColossalReel);
			this.pTextureMainReelFrame.Draw(this.r_MainReel);
			if (this.m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				// The help button is enabled only while input is allowed, and only while the
				// paycharts are showing.
				this.helpButton.SetEnabled(!this.bInputDisabled);
			}
			// Help and denomination controls appear only outside free spins. During free spins the
			// free-spins overlay takes their place.
			if (!this.m_bDoingFreeSpins)
			{
				this.helpButton.Draw();
				this.denomButton.Draw();
				this.pTextureHelpPaysOverlay.Draw(new PhantomRect(0.15234375f, 0.73194444f, 0.0359375f, 0.0375f));
				this.pTextureChangeDenomOverlay.Draw(new PhantomRect(0.20625f, 0.7583333f, 0.0359375f, 0.030555556f));
			}
			else
			{
				this.pTextureFreeSpinsOverlay.Draw(new PhantomRect(0.1953125f, 0.70694447f, 0.05703125f, 0.07638889f));
			}
		}
		public override void RenderPaycharts()
		{
			// Draws the page for m_iCurrentPaychartIndex. An index with no branch draws nothing.
			// The history rects below are set again on every call.
			if (this.useBaseClassFunctionality)
			{
				base.RenderPaycharts();
				return;
			}
			if (this.m_iCurrentPaychartIndex == 0)
			{
				this.payglass1Drawable.Draw(this.paychartDrawRect, null);
			}
			else if (this.m_iCurrentPaychartIndex == 1)
			{
				this.payglass2Drawable.Draw(this.paychartDrawRect, null);
			}
			else if (this.m_iCurrentPaychartIndex == 2)
			{
				this.payglass3Drawable.Draw(this.paychartDrawRect, null);
			}
			else if (this.m_iCurrentPaychartIndex == 3)
			{
				this.payglass4Drawable.Draw(this.paychartDrawRect, null);
			}
			else if (this.m_iCurrentPaychartIndex == 4)
			{
				this.payglass5Drawable.Draw(this.paychartDrawRect, null);
			}
			else if (this.m_iCurrentPaychartIndex == 5)
			{
				this.payglass6Drawable.Draw(this.paychartDrawRect, null);
			}
			else if (this.m_iCurrentPaychartIndex == 6)
			{
				this.payglass7Drawable.Draw(this.paychartDrawRect, null);
			}
			else if (this.m_iCurrentPaychartIndex == 7)
			{
				this.payglass8Drawable.Draw(this.paychartDrawRect, null);
			}
			else if (this.m_iCurrentPaychartIndex == 8)
			{
				this.payglass9Drawable.Draw(this.paychartDrawRect, null);
			}
			else if (this.m_iCurrentPaychartIndex == 9)
			{
				this.payglass10Drawable.Draw(this.paychartDrawRect, null);
			}
			else if (this.m_iCurrentPaychartIndex == 10)
			{
				this.payglass11Drawable.Draw(this.paychartDrawRect, null);
			}
			this.r_HisBetAmount = new PhantomRect(0.37688f, 0.8493f, 0.08f, 0.154f);
			this.r_HisLines = new PhantomRect(0.460875f, 0.8493f, 0.09354375f, 0.154f);
			this.r_HisTotalWin = new PhantomRect(0.556f, 0.8493f, 0.08f, 0.154f);
		}
		public override int GetSymbolImageIndex(int reel, int row)
		{
			// usesShrinkingWilds is false from InitPreAssetVariables, so only the second check
			// applies. A larger reel whose transfer sprite is still running reads as the larger
			// wild on every row. Payouts and rendering therefore see wilds before the symbols are
			// swapped.
			if (this.usesShrinkingWilds)
			{
				if (this.usesWildTransferBonus && reel >= 5 && this.shrinkingWilds[reel - 5, row - 1].GetIsActive())
				{
					return this.GetColossalWildSymbol();
				}
			}
			else if (this.usesWildTransferBonus && reel >= 5 && !this.pWildTransferSprites[reel].ActionsComplete())
			{
				return this.GetColossalWildSymbol();
			}
			// Otherwise the math model maps the reel's symbol for this reel and mode.
			int symbolToReveal = base.GetSymbolImageIndex(reel, row);
			return this.mathModel.GetSymbolImageIndex(symbolToReveal, reel, this.m_bDoingFreeSpins);
		}
		public override void UpdateSymbolOverlayLayer()
		{
			// Updates all ten transfer sprites so their action queues move on.
			for (int q = 0; q < 10; q++)
			{
				this.pWildTransferSprites[q].Update();
			}
		}
		public override bool SymbolDrawsOverWildTransfer(int symbol)
		{
			// Bonus halves are drawn above the transfer animation.
			return this.SymbolIsBonus(symbol);
		}
		public override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			this.bAnimateSymbolsOncePerSpin = true;
			this.bonusSymbolsLanded = 0;
			this.bFreeSpinsTriggered = false;
			// Clears landing flags and hides every reel's bonus sprites for the new spin.
			for (int q = 0; q < this.m_iTotalNumberOfReels; q++)
			{
				this.bScatterFoundFS[q] = false;
				this.bScatterFoundMain[q] = false;
				this.pBonusLandingSprites[q].SetFadeLevel(0f);
				this.pBonusLandingSpritesBot[q].SetFadeLevel(0f);
				this.pBonusAnimatingSprites[q].SetFadeLevel(0f);
				this.pBonusAnimatingSpritesBot[q].SetFadeLevel(0f);
			}
			for (int q = 0; q < 5; q++)
			{
				this.bReelFullWild[q] = false;
			}
			// Refreshes the reveal symbols for the current mode each spin.
			this.mathModel.SetRevealSymbol(this.m_bDoingFreeSpins);
			// If a main reel's transfer sprite is still running at spin start, rows 0-11 of that
			// reel are set to the larger wild and the animation is cancelled and hidden.
			for (int q = 0; q < 5; q++)
			{
				for (int row = 0; row < 12; row++)
				{
					if (!this.usesShrinkingWilds && !this.pWildTransferSprites[q].ActionsComplete())
					{
						this.slotReels[q].SetSymbolType(row, this.GetColossalWildSymbol());
					}
				}
				if (!this.pWildTransferSprites[q].ActionsComplete())
				{
					this.pWildTransferSprites[q].ClearActionsQueue();
					this.pWildTransferSprites[q].SetFadeLevel(0f);
				}
			}
		}
		public override int GetWildSymbol()
		{
			// The main wild is 16 in both base and free-spin play. The larger wild is 47 in both.
			return COLOSSAL_KISS_SYMBOL_WILD;
		}
		public override int GetFSWildSymbol()
		{
			return COLOSSAL_KISS_SYMBOL_WILD;
		}
		public override int GetColossalWildSymbol()
		{
			return COLOSSAL_KISS_SYMBOL_COLOSSAL_WILD;
		}
		public override int GetFSColossalWildSymbol()
		{
			return COLOSSAL_KISS_SYMBOL_COLOSSAL_WILD;
		}
		public override int GetScatterSymbol()
		{
			// The scatter is the top bonus half, 17. SetScatterPayout pays on it and counts reels
			// showing any half.
			return this.GetBonusSymbol();
		}
		public override int GetFreeSpinSymbol()
		{
			// -1, because no separate free-spin symbol exists. Free spins come from bonus halves.
			return -1;
		}
		public override int GetBonusSymbol()
		{
			return this.GetBonusSymbolTop();
		}
		public override int GetBonusSymbolTop()
		{
			return COLOSSAL_KISS_SYMBOL_BONUS_TOP;
		}
		public override int GetBonusSymbolBottom()
		{
			return COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM;
		}
		public override int GetColossalBonusSymbolTop()
		{
			return COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_TOP;
		}
		public override int GetColossalBonusSymbolBottom()
		{
			return COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_BOTTOM;
		}
		public override int GetLastSymbol()
		{
			// 49, the larger bottom bonus half. The cluster ids 50-57 lie above it.
			return 49;
		}
		public override int GetSymbolCount()
		{
			return COLOSSAL_KISS_SYMBOL_COUNT;
		}
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			// Three or more bonus halves: the base game queues the free-spin award (ID 0), and
			// free spins queue the retrigger (ID 3).
			if (this.bonusSymbolsLanded >= 3)
			{
				if (!this.m_bDoingFreeSpins)
				{
					BonusInformation freeSpins = new BonusInformation();
					freeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
					freeSpins.iUniqueID = 0;
					// 3000 ms is the wait UpdateFreeSpinsTriggeredState applies before starting
					// the transition.
					freeSpins.fTimeToShowTriggered = 3000f;
					freeSpins.m_bUsePayoutTaskQueue = true;
					freeSpins.bHideHUDItems = false;
					// GetKissFreeSpinsWon also sets multiplierForFS and, for five or more halves,
					// broadcasts a special event.
					freeSpins.iFreeSpinCount = this.GetKissFreeSpinsWon();
					freeSpins.bNeedsToShowPaylineInfo = false;
					freeSpins.line.winningSymbolCount = this.bonusSymbolsLanded;
					freeSpins.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					// Records one bonus cell per reel across both grids for the trigger line.
					for (int q = 0; q < 10; q++)
					{
						bool bonusFoundOnReel = false;
						int stateMachineHeight = SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType) + 1;
						if (q > 4)
						{
							stateMachineHeight = SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType) + 1;
						}
						for (int row = 1; row < stateMachineHeight; row++)
						{
							if (!bonusFoundOnReel)
							{
								int symbolOnReel = this.GetSymbolImageIndexIgnoringOverlays(q, row);
								if (symbolOnReel == COLOSSAL_KISS_SYMBOL_BONUS_TOP || symbolOnReel == COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM || symbolOnReel == COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_TOP || symbolOnReel == COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_BOTTOM)
								{
									bonusFoundOnReel = true;
									freeSpins.line.AddSymbolOfInterest(q, row);
								}
							}
						}
					}
					this.GetRelevantTaskQueue().PushFront(freeSpins);
				}
				else
				{
					BonusInformation retrigger = new BonusInformation();
					retrigger.eTaskType = BonusRoundTasks.BONUS;
					retrigger.iUniqueID = 3;
					// 1500 ms, or 10 ms with insta-spins.
					retrigger.fTimeToShowTriggered = ((!this.bInstaSpinsEnabled) ? 1500f : 10f);
					retrigger.m_bUsePayoutTaskQueue = false;
					retrigger.bHideHUDItems = false;
					retrigger.bNeedsToShowPaylineInfo = false;
					// Starts the highlight on reels flagged during free spins and hides the rest.
					// Flags are cleared as they are used.
					for (int q = 0; q < 10; q++)
					{
						if (this.bAnimatingThisFSReelBonus[q])
						{
							this.bAnimatingThisFSReelBonus[q] = false;
							this.pBonusAnimatingSprites[q].SetFadeLevel(1f);
							this.pBonusAnimatingSpritesBot[q].SetFadeLevel(1f);
							this.pBonusAnimatingSprites[q].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
							this.pBonusAnimatingSpritesBot[q].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						}
						else
						{
							this.pBonusAnimatingSprites[q].SetFadeLevel(0f);
							this.pBonusAnimatingSpritesBot[q].SetFadeLevel(0f);
						}
					}
					this.pSampleFSRetrigger.Play();
					retrigger.line.winningSymbolCount = this.bonusSymbolsLanded;
					retrigger.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					for (int q = 0; q < 10; q++)
					{
						bool bonusFoundOnReel = false;
						int stateMachineHeight = SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType) + 1;
						if (q > 4)
						{
							stateMachineHeight = SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType) + 1;
						}
						for (int row = 1; row < stateMachineHeight; row++)
						{
							if (!bonusFoundOnReel)
							{
								int symbolOnReel = this.GetSymbolImageIndex(q, row);
								if (symbolOnReel == COLOSSAL_KISS_SYMBOL_BONUS_TOP || symbolOnReel == COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM || symbolOnReel == COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_TOP || symbolOnReel == COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_BOTTOM)
								{
									bonusFoundOnReel = true;
									retrigger.line.AddSymbolOfInterest(q, row);
								}
							}
						}
					}
					retrigger.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(this.m_eSlotType);
					this.GetRelevantTaskQueue().PushFront(retrigger);
				}
			}
			// Any main reel marked full wild queues the transfer bonus (ID 98) with no trigger
			// display or transition time.
			if (this.MainReelFoundFullWild())
			{
				BonusInformation wildTransfer = new BonusInformation();
				wildTransfer.eTaskType = BonusRoundTasks.BONUS;
				wildTransfer.iUniqueID = 98;
				wildTransfer.m_bUsePayoutTaskQueue = false;
				wildTransfer.bNeedsToShowPaylineInfo = false;
				wildTransfer.fTimeToShowTriggered = 0f;
				wildTransfer.fTimeToTransitionOutOf = 0f;
				this.GetRelevantTaskQueue().PushFront(wildTransfer);
			}
		}
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Queues the tally (ID 2) after the last free spin when no retrigger landed. It is
			// skipped with insta-spins.
			if (this.m_bDoingFreeSpins && this.m_iNumberOfFreeSpins == 0 && this.bonusSymbolsLanded < 3)
			{
				BonusInformation tallyBonus = new BonusInformation();
				tallyBonus.eTaskType = BonusRoundTasks.BONUS;
				tallyBonus.iUniqueID = 2;
				tallyBonus.fTimeToShowTriggered = 0f;
				tallyBonus.bHideHUDItems = false;
				tallyBonus.bNeedsToShowPaylineInfo = false;
				if (!this.bInstaSpinsEnabled)
				{
					this.AddBonusToQueue(tallyBonus, theQueue);
				}
			}
		}
		public override void RenderGameLogoAndInfoBanners()
		{
			// Base game: stops the free-spin loops and draws tile 3 during the payline reveal (ID
			// 97), while paylines show, or during a big win, and tile 1 otherwise.
			if (!this.m_bDoingFreeSpins)
			{
				if (this.pAnimTileMapKissFSLogo.IsAnimating())
				{
					this.pAnimTileMapKissFSLogo.StopAnimating();
				}
				if (this.pAnimTileMapKissFSSpeakers.IsAnimating())
				{
					this.pAnimTileMapKissFSSpeakers.StopAnimating();
				}
				if (base.GetCurrentBonusID() == 97 || this.currentPaylineShown > 0 || this.bShowingBigWin)
				{
					this.pTileMapKissLogos.DrawMid(3, 0.34179688f, 0.14322917f);
				}
				else
				{
					this.pTileMapKissLogos.DrawMid(1, 0.34179688f, 0.14322917f);
				}
			}
			else if (this.m_bDoingFreeSpins)
			{
				// Free spins: during the reveal or while paylines show, only the speakers animate,
				// over tile 3. Otherwise the logo and speakers both run.
				if (base.GetCurrentBonusID() == 97 || this.currentPaylineShown > 0)
				{
					if (this.pAnimTileMapKissFSLogo.IsAnimating())
					{
						this.pAnimTileMapKissFSLogo.StopAnimating();
					}
					this.pAnimTileMapKissFSSpeakers.Update();
					this.pAnimTileMapKissFSSpeakers.DrawMid(0.38085938f, 0.16276042f, true);
					this.pTileMapKissLogos.DrawMid(3, 0.34179688f, 0.14322917f);
				}
				else
				{
					if (!this.pAnimTileMapKissFSLogo.IsAnimating())
					{
						this.pAnimTileMapKissFSLogo.StartAnimating();
					}
					if (!this.pAnimTileMapKissFSSpeakers.IsAnimating())
					{
						this.pAnimTileMapKissFSSpeakers.StartAnimating();
					}
					this.pAnimTileMapKissFSSpeakers.Update();
					this.pAnimTileMapKissFSSpeakers.DrawMid(0.38085938f, 0.16276042f, true);
					this.pAnimTileMapKissFSLogo.Update();
					this.pAnimTileMapKissFSLogo.DrawMid(0.34179688f, 0.14322917f, true);
				}
			}
		}
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			// For IDs 0, 2, 3, 5 and 98 the whole game scene is redrawn under the bonus, layer by
			// layer in the order listed.
			if (base.GetCurrentBonusID() == 5 || base.GetCurrentBonusID() == 0 || base.GetCurrentBonusID() == 2 || base.GetCurrentBonusID() == 3 || base.GetCurrentBonusID() == 98)
			{
				this.RenderReelPlateLayer();
				this.RenderCaseDenomination();
				this.RenderGameLogoAndInfoBanners();
				this.RenderSlotCaseButtons();
				this.RenderPreSymbolLayer();
				this.RenderSymbolsLayer();
				this.RenderSavedSymbolsLayer();
				this.RenderSymbolOverlayLayer();
				this.RenderPaylineLayer();
				this.RenderPaylineOverlayLayer();
				this.RenderCreditAndBetInformation();
				this.RenderDashboardInformationText();
				if (SlotGame.CONFIG_drawSkittles)
				{
					this.RenderSkittles();
				}
				this.RenderGameOverlay();
			}
		}
		public override void TransitionOutOfFreeSpins()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			base.TransitionOutOfFreeSpins();
			this.bAnimateSymbolsOncePerSpin = true;
			if (!this.usesShrinkingWilds)
			{
				for (int q = 0; q < 5; q++)
				{
					// Cancels and hides any transfer still running on a main reel, and clears the
					// saved shrinking-wild flags.
					if (!this.pWildTransferSprites[q].ActionsComplete() || this.bSavedShrinkingWilds[q])
					{
						this.pWildTransferSprites[q].ClearActionsQueue();
						this.pWildTransferSprites[q].SetFadeLevel(0f);
						this.bSavedShrinkingWilds[q] = false;
					}
				}
			}
			// Replays each base-game trigger highlight 2500 ms after the transition starts, at the
			// position saved on landing, with a 50 ms fade-in.
			float replayDelay = 2500f;
			for (int q = 0; q < this.m_iTotalNumberOfReels; q++)
			{
				this.pBonusAnimatingSprites[q].SetFadeLevel(0f);
				this.pBonusAnimatingSpritesBot[q].SetFadeLevel(0f);
				if (this.bAnimatingThisReelBonus[q])
				{
					this.bAnimatingThisReelBonus[q] = false;
					this.pBonusAnimatingSprites[q].QueueFade(currentTime + replayDelay, 0f, 1f, 50f);
					this.pBonusAnimatingSpritesBot[q].QueueFade(currentTime + replayDelay, 0f, 1f, 50f);
					this.pBonusAnimatingSprites[q].QueueStartAnimation(currentTime + replayDelay);
					this.pBonusAnimatingSpritesBot[q].QueueStartAnimation(currentTime + replayDelay);
					this.pBonusAnimatingSprites[q].SetMidPosition(this.rAnimatingSpritesLoc[q]);
					this.pBonusAnimatingSpritesBot[q].SetMidPosition(this.rAnimatingSpritesLocBot[q]);
				}
			}
		}
		public override void RenderGoldPayboxes()
		{
		}
		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();
			// Enters WaitingForEndBonusHighlight, plays the intro, and shows highlights only on
			// reels that helped trigger.
			this.m_eSubGameState = ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_WaitingForEndBonusHighlight;
			this.pSample_KISS_INTRO.Play();
			for (int q = 0; q < 10; q++)
			{
				if (this.bAnimatingThisReelBonus[q])
				{
					this.pBonusAnimatingSprites[q].SetFadeLevel(1f);
					this.pBonusAnimatingSpritesBot[q].SetFadeLevel(1f);
					this.pBonusAnimatingSprites[q].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
					this.pBonusAnimatingSpritesBot[q].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				}
				else
				{
					this.pBonusAnimatingSprites[q].SetFadeLevel(0f);
					this.pBonusAnimatingSpritesBot[q].SetFadeLevel(0f);
				}
			}
			this.touchToStartButton.SetVisible(false);
		}
		public override void UpdateFreeSpinsTriggeredState()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			// Waits the top bonus entry's fTimeToShowTriggered, which is 3000 ms for free spins,
			// measured from m_fStateUpdateTimer.
			if (this.m_eSubGameState == ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_WaitingForEndBonusHighlight)
			{
				if (PhantomUtil.PhantomGetTimeMS() - this.m_fStateUpdateTimer > this.m_CurrentBonusStack.Last().fTimeToShowTriggered)
				{
					this.pSample_KissBonusOpen.Play();
					// The transition fades in at once and out at 8600 ms. The 6000 ms dummy action
					// lets the reels swap while the transition still covers them.
					this.psFreeSpinTransition.QueueStartAnimation(currentTime);
					this.psFreeSpinTransition.QueueFade(currentTime, 0f, 1f, 50f);
					this.psFreeSpinTransition.QueueFade(currentTime + 8600f, 1f, 0f, 50f);
					for (int q = 0; q < 10; q++)
					{
						this.pBonusAnimatingSprites[q].SetFadeLevel(0f);
						this.pBonusAnimatingSpritesBot[q].SetFadeLevel(0f);
					}
					this.pSprite_DummySprite.QueueDummyAction(currentTime, 6000f);
					this.m_eSubGameState = ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_TransitionReels;
				}
			}
			else if (this.m_eSubGameState == ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_TransitionReels)
			{
				// At 6000 ms this enters free-spin mode, saves the base reels, loads free-spin
				// probabilities and cross-fades the saved and live reels over 50 ms.
				if (this.pSprite_DummySprite.ActionsComplete())
				{
					this.m_bDoingFreeSpins = true;
					this.SetAllSymbolsState(SymbolStates.IDLE);
					this.ClearWinningLines();
					this.SetSavedReels();
					this.InitFreeSpinReelProbs();
					this.SetSavedReelsToFadeOut(50f);
					this.SetReelsToFadeIn(50f);
					for (int q = 0; q < 5; q++)
					{
						this.pBigWinScatter[q].SetFadeLevel(0f);
						this.pColossalWinScatter[q].SetFadeLevel(0f);
						// Clears win highlights on every row. Main-reel small sprites are cleared
						// only for rows up to the main row count.
						for (int row = 0; row < SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType); row++)
						{
							if (row <= SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType))
							{
								this.pSprite_BigWinSmall[q, row].SetFadeLevel(0f);
							}
							this.pSprite_ColossalWinSmall[q, row].SetFadeLevel(0f);
						}
					}
					this.SetGoldBoxesFadeLevel(0f);
					this.pSprite_TextFSAwarded.SetMidPosition(0.5f, 0.6f);
					// Shows the spin count from the bonus entry at the top of the stack.
					this.pSprite_TextFSAwarded.SetText(this.m_CurrentBonusStack.Last().iFreeSpinCount.ToString());
					this.pSprite_FreeSpinsAwarded.QueueFade(currentTime, 0f, 1f, 500f);
					this.pSprite_TextFSAwarded.QueueFade(currentTime, 0f, 1f, 500f);
					this.pSprite_DarkOverlay.QueueFade(currentTime, 0f, 1f, 500f);
					this.m_eSubGameState = ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_LastHalfTransitionAnimation;
				}
			}
			else if (this.m_eSubGameState == ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_LastHalfTransitionAnimation)
			{
				// Waits for the transition's last fade, at 8600 + 50 ms, then resets it to frame 0
				// for reuse.
				if (this.psFreeSpinTransition.ActionsComplete())
				{
					this.psFreeSpinTransition.SetFadeLevel(0f);
					this.psFreeSpinTransition.SetCurrentTile(0);
					this.m_eSubGameState = ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_WaitForClickToStartFreeSpins;
				}
			}
			else if (this.m_eSubGameState == ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_WaitForClickToStartFreeSpins)
			{
				// Moves on at the next update with no input check. It fades the award screen over
				// 1000 ms, stops the intro and starts free-spin music.
				this.pSprite_FreeSpinsAwarded.QueueFade(currentTime, 1f, 0f, 1000f);
				this.pSprite_TextFSAwarded.QueueFade(currentTime, 1f, 0f, 1000f);
				this.pSprite_DarkOverlay.QueueFade(currentTime, 1f, 0f, 1000f);
				this.pSample_KISS_INTRO.Stop();
				this.StartFreeSpinMusic();
				this.m_eSubGameState = ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_END_Transition;
			}
			else if (this.m_eSubGameState == ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_END_Transition)
			{
				// Hands back to the payout state with every payline marked shown, restarting the
				// timers so the first free spin counts from now.
				this.m_eSubGameState = ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.InitialState;
				this.m_eGameState = GameStates.SHOWING_PAYOUTS;
				this.m_bDoingFreeSpins = true;
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
				this.m_bShownAllWinningPaylines = true;
				this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				this.m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		public override void SetGoldBoxesFadeLevel(float fFadeLevel)
		{
		}
		public override void UpdateGameOverlayLayer()
		{
			for (int q = 0; q < 5; q++)
			{
				this.psWildReelsTimer[q].Update();
				// Once the 700 ms timer queued in HandleReelLandedEvent finishes, rows 1-4 of that
				// main reel become the main wild.
				if (this.bNeedToChangeSymbols[q] && this.psWildReelsTimer[q].ActionsComplete())
				{
					this.bNeedToChangeSymbols[q] = false;
					for (int row = 1; row < 5; row++)
					{
						this.slotReels[q].SetSymbolType(row, this.GetWildSymbol());
					}
				}
			}
			for (int i = 0; i < 10; i++)
			{
				this.pWildTransferSprites[i].Update();
			}
			this.pSpriteDummyBigWinMusic.Update();
			this.touchToStartButton.Update();
			this.psFreeSpinTransition.Update();
			this.pSprite_DummySprite.Update();
			// Checks the big-win music stop timer only while it is running.
			if (this.pTimerStopPayoutMusic.IsStarted())
			{
				this.WaitStopAndPlay();
			}
		}
		public override void InitBonus()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			// ID 97 pays paylines and scatter again, then starts the heat-meter reveal if
			// something was won and free spins were not triggered. Otherwise it finishes at once.
			if (base.GetCurrentBonusID() == 97)
			{
				this.ClearWinningLines();
				this.DoPaylinePayouts();
				this.SetScatterPayout();
				if (this.GetTotalWinAmount() > 0L && !this.bFreeSpinsTriggered)
				{
					if (!this.m_bDoingFreeSpins)
					{
						this.pSample_heatS_green.Play();
						this.currentPaylineShown = 0;
						this.currentWinningLinesFound = this.GetWinningPaylines();
						this.paylineTimer.StartTimer(250f);
						this.bHasPaylineTimerStarted = false;
					}
					else
					{
						// During free spins the blue loop is already playing silently from
						// StartFreeSpinMusic. Setting full volume makes it heard.
						this.pSample_heatS_blue.SetVolume(100f);
						this.currentPaylineShown = 0;
						this.currentWinningLinesFound = this.GetWinningPaylines();
						this.paylineTimer.StartTimer(250f);
						this.bHasPaylineTimerStarted = false;
					}
				}
				else
				{
					this.ClearWinningLines();
					this.CheckPayoutStatus();
				}
			}
			// ID 0 needs no setup here.
			if (base.GetCurrentBonusID() == 0)
			{
				return;
			}
			if (base.GetCurrentBonusID() == 2)
			{
				this.pSprite_TallyBox.QueueFade(currentTime, 0f, 1f, 250f);
				this.pSprite_TallyBox.QueueFade(currentTime + 3000f, 1f, 0f, 250f);
				// Divided by 100 with a "$" prefix. For example, 12345 shows as "$123", and the
				// remainder is dropped.
				long tallyAmount = this.m_i64FreeSpinWinAmount + this.iFreeSpinWinOffset;
				this.pSprite_TextTally.SetText("$" + (tallyAmount / 100L).ToString());
				this.pSprite_TextTally.QueueFade(currentTime, 0f, 1f, 250f);
				this.pSprite_TextTally.QueueFade(currentTime + 3000f, 1f, 0f, 250f);
				this.pSprite_DummySprite.QueuePlaySound(currentTime, this.pSample_KissBonusTally, false);
				this.StopFreeSpinMusic();
				// The 3250 ms dummy covers the 3000 ms hold plus the 250 ms fade-out. UpdateBonus
				// finishes the tally when it ends.
				this.pSprite_DummySprite.QueueDummyAction(currentTime, 3250f);
				return;
			}
			if (base.GetCurrentBonusID() == 3)
			{
				this.pSprite_MoreFreeSpins.QueueFade(currentTime, 0f, 1f, 250f);
				this.pSprite_MoreFreeSpins.QueueFade(currentTime + 2000f, 1f, 0f, 250f);
				this.pSprite_TextMoreFSAwarded.SetText(this.GetKissFreeSpinsWon().ToString());
				this.pSprite_TextMoreFSAwarded.SetMidPosition(0.5f, 0.35f);
				this.pSprite_TextMoreFSAwarded.QueueFade(currentTime, 0f, 1f, 250f);
				this.pSprite_TextMoreFSAwarded.QueueFade(currentTime + 2000f, 1f, 0f, 250f);
				// Adds the same count that was just shown. The 2000 ms dummy ends when the
				// fade-out starts.
				this.AdjustNumberOfFreeSpins(this.GetKissFreeSpinsWon(), true);
				this.pSprite_DummySprite.QueueDummyAction(currentTime, 2000f);
				return;
			}
			if (base.GetCurrentBonusID() == 98)
			{
				// Starts the transfer sequence, which UpdateBonus steps through.
				this.m_eSubGameState = ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_KISS_Initial_State;
				return;
			}
		}
		public override void UpdateBonus()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			// Reveal timing: 250 ms before the first step, then one more payline every 50 ms until
			// all are counted, a 500 ms hold, then finish. With 8 lines that is 250 + 8 × 50 + 500
			// = 1150 ms.
			if (base.GetCurrentBonusID() == 97)
			{
				this.paylineTimer.Update();
				if (this.paylineTimer.IsDone())
				{
					if (this.currentPaylineShown < this.currentWinningLinesFound.Size())
					{
						this.paylineTimer.ResetTimer();
						this.paylineTimer.StartTimer(50f);
						this.currentPaylineShown++;
					}
					else if (!this.bHasPaylineTimerStarted)
					{
						this.bHasPaylineTimerStarted = true;
						this.paylineTimer.StartTimer(500f);
						this.pSample_heatS_green.Stop();
						this.pSample_heatS_blue.SetVolume(0f);
					}
					else
					{
						this.ClearWinningLines();
						this.CheckPayoutStatus();
					}
				}
			}
			// Overlay updates run here too, so sprite timers move on during any bonus.
			this.UpdateGameOverlayLayer();
			if (base.GetCurrentBonusID() == 0)
			{
				return;
			}
			if (base.GetCurrentBonusID() == 2)
			{
				if (this.pSprite_DummySprite.ActionsComplete())
				{
					this.CheckPayoutStatus();
				}
			}
			else if (base.GetCurrentBonusID() == 3)
			{
				if (this.pSprite_DummySprite.ActionsComplete())
				{
					this.CheckPayoutStatus();
				}
			}
			else if (base.GetCurrentBonusID() == 98 && this.pSpriteDummyTransfer.ActionsComplete())
			{
				// Each transfer step waits for pSpriteDummyTransfer's queued wait to finish.
				if (this.m_eSubGameState == ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_KISS_Initial_State)
				{
					// Step 1: plays fire on the larger reel paired with each full-wild main reel
					// (q + 5). The fire lasts 2625 ms and fades out over its last 50 ms.
					for (int q = 0; q < 5; q++)
					{
						if (this.bReelFullWild[q])
						{
							this.pWildTransferSprites[q + 5].SetFadeLevel(1f);
							this.pWildTransferSprites[q + 5].QueueStartAnimation(currentTime);
							float fireDuration = 2625f;
							this.pWildTransferSprites[q + 5].QueueStopAnimation(currentTime + fireDuration);
							this.pWildTransferSprites[q + 5].QueueFade(currentTime + fireDuration - 50f, 1f, 0f, 50f);
						}
					}
					this.pSample_WILD.Play();
					this.m_eSubGameState = ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_KISS_TransferWaitForFire;
					// Half of 2625 ms, so the symbol swap in step 2 lands in the middle of the
					// fire.
					this.pSpriteDummyTransfer.QueueDummyAction(currentTime, 1312.5f);
				}
				else if (this.m_eSubGameState == ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_KISS_TransferWaitForFire)
				{
					for (int q = 0; q < 5; q++)
					{
						if (this.bReelFullWild[q])
						{
							// Step 2: every row of the paired larger reel, from row 0 through one
							// past the row count, becomes the larger wild.
							for (int row = 0; row < SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType) + 1; row++)
							{
								this.slotReels[q + 5].SetSymbolType(row, this.GetColossalWildSymbol());
							}
						}
					}
					this.pSpriteDummyTransfer.QueueDummyAction(currentTime, 1312.5f);
					this.m_eSubGameState = ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_KISS_TransferAnimComplete;
				}
				else if (this.m_eSubGameState == ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_KISS_TransferAnimComplete)
				{
					// Step 3, after another 1312.5 ms at the end of the fire, resets the sub-state
					// and returns control.
					this.m_eSubGameState = ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_Initial;
					this.CheckPayoutStatus();
				}
			}
		}
		public override void RenderReelPlateLayer()
		{
			if (SlotGame.CONFIG_drawCaseTexture)
			{
				this.slotCaseDrawable.DrawMid(0.5f, 0.5f);
			}
			RenderTransform fadeTransform = new RenderTransform();
			fadeTransform.xScale = FiveReelSlotGame.reelPlateXScale;
			fadeTransform.yScale = FiveReelSlotGame.reelPlateYScale;
			RenderTransform plateTransform = new RenderTransform();
			plateTransform.xScale = FiveReelSlotGame.reelPlateXScale;
			plateTransform.yScale = FiveReelSlotGame.reelPlateYScale;
			// During the trigger the base plate is drawn, and from the reel swap on the free-spin
			// plate is drawn over it.
			if (this.m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				fadeTransform.color.a = 1f;
				if (this.reelPlateDrawable != null)
				{
					this.reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, plateTransform);
				}
				if (this.m_eSubGameState == ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_LastHalfTransitionAnimation || this.m_eSubGameState == ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_WaitForClickToStartFreeSpins || this.m_eSubGameState == ColossalKissJackpotPartySlotGame.ColKiss_Bonus_States.COLSP_END_Transition)
				{
					if (this.freeSpinReelPlateDrawable != null)
					{
						this.freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, plateTransform);
					}
				}
			}
			else if (this.m_eGameState == GameStates.TRANSITION_OUT_OF_FREE_SPINS)
			{
				// Mathf.Max over a single value returns that value, so alpha = 1 - min(t / 2000,
				// 1). At 1000 ms the free-spin plate is half faded, and it is gone by 2000 ms.
				fadeTransform.color.a = 1f - Mathf.Min(Mathf.Max(new float[]
				{
					this.GetLastStateUpdateTimeMS() / 2000f
				}), 1f);
				if (this.reelPlateDrawable != null)
				{
					this.reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, plateTransform);
				}
				if (this.freeSpinReelPlateDrawable != null)
				{
					this.freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, fadeTransform);
				}
			}
			else if (this.m_bDoingFreeSpins)
			{
				// During free spins the free-spin plate is used, falling back to the base plate if
				// it is null.
				if (this.freeSpinReelPlateDrawable != null)
				{
					this.freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, plateTransform);
				}
				else if (this.reelPlateDrawable != null)
				{
					this.reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, plateTransform);
				}
			}
			else if (this.reelPlateDrawable != null)
			{
				this.reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, plateTransform);
			}
		}
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			for (int q = 0; q < 10; q++)
			{
				this.pWildTransferSprites[q].Draw();
			}
			// Each reel's bonus sprites are clipped to their own grid's window.
			for (int q = 0; q < this.m_iTotalNumberOfReels; q++)
			{
				if (q < 5)
				{
					DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(this.m_eSlotType));
				}
				else
				{
					DrawUtils.SetClipRect(SlotUtilityFunctions.GetColossalSlotReelsClipRect(this.m_eSlotType));
				}
				this.pBonusLandingSprites[q].Update();
				this.pBonusLandingSpritesBot[q].Update();
				this.pBonusAnimatingSprites[q].Update();
				this.pBonusAnimatingSpritesBot[q].Update();
				// Landing sprites are hidden once their actions finish. The animating pair keeps
				// whatever fade level was set elsewhere.
				if (this.pBonusLandingSprites[q].ActionsComplete())
				{
					this.pBonusLandingSprites[q].SetFadeLevel(0f);
				}
				if (this.pBonusLandingSpritesBot[q].ActionsComplete())
				{
					this.pBonusLandingSpritesBot[q].SetFadeLevel(0f);
				}
				// Animating sprites are drawn first, then the landing sprites over them.
				this.pBonusAnimatingSprites[q].Draw();
				this.pBonusAnimatingSpritesBot[q].Draw();
				this.pBonusLandingSprites[q].Draw();
				this.pBonusLandingSpritesBot[q].Draw();
				DrawUtils.UnSetClipRect();
			}
		}
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			this.m_bPaidOutThisSpin = true;
			this.m_bDoingSkillStop = false;
			if (bDoPaylinePayouts)
			{
				this.DoPaylinePayouts();
			}
			if (bDoScatterPayouts)
			{
				this.SetScatterPayout();
			}
			bool showFiveOfAKind = false;
			// Tier thresholds against the total bet: 250 times or more is tier 3, 100 times tier
			// 2, 25 times tier 1. With a bet of 100, a win of 10000 is tier 2.
			if (!this.bInstaSpinsEnabled)
			{
				if (this.GetTotalWinAmount() >= 250L * this.GetTotalBetAmount())
				{
					this.howBigWin = 3;
					this.bShowingBigWin = true;
					this.bigWinTimer = currentTime;
					this.bigWinSoundDone = false;
					// Tier 3 adds fireworks. In every tier the lights and fire start 2000 ms in,
					// when the nova spray's run stops.
					this.pSpriteFireworks.QueueStartAnimation(currentTime + 2000f);
					this.pSpriteFireworks.QueueFade(currentTime + 2000f, 0f, 1f, 50f);
					this.pSpriteBigWinLights.QueueStartAnimation(currentTime + 2000f);
					this.pSpriteBigWinLights.QueueFade(currentTime + 2000f, 0f, 1f, 50f);
					this.pSpriteBigWinFire.QueueStartAnimation(currentTime + 2000f);
					this.pSpriteBigWinFire.QueueFade(currentTime + 2000f, 0f, 1f, 50f);
					this.pSpriteNovaSpray.QueueStartAnimation(currentTime);
					this.pSpriteNovaSpray.QueueStopAnimation(currentTime + 2000f);
					this.bigWinText.SetAnchorPosition(0.50039065f, 0.40777776f);
				}
				else if (this.GetTotalWinAmount() >= 100L * this.GetTotalBetAmount())
				{
					this.pSpriteBigWinLights.QueueStartAnimation(currentTime + 2000f);
					this.pSpriteBigWinLights.QueueFade(currentTime + 2000f, 0f, 1f, 50f);
					this.pSpriteBigWinFire.QueueStartAnimation(currentTime + 2000f);
					this.pSpriteBigWinFire.QueueFade(currentTime + 2000f, 0f, 1f, 50f);
					this.howBigWin = 2;
					this.bShowingBigWin = true;
					this.bigWinTimer = currentTime;
					this.bigWinSoundDone = false;
					this.pSpriteNovaSpray.QueueStartAnimation(currentTime);
					this.pSpriteNovaSpray.QueueStopAnimation(currentTime + 2000f);
					this.bigWinText.SetAnchorPosition(0.50039065f, 0.40877777f);
				}
				else if (this.GetTotalWinAmount() >= 25L * this.GetTotalBetAmount())
				{
					this.pSpriteBigWinLights.QueueStartAnimation(currentTime + 2000f);
					this.pSpriteBigWinLights.QueueFade(currentTime + 2000f, 0f, 1f, 50f);
					this.pSpriteBigWinFire.QueueStartAnimation(currentTime + 2000f);
					this.pSpriteBigWinFire.QueueFade(currentTime + 2000f, 0f, 1f, 50f);
					this.howBigWin = 1;
					this.bShowingBigWin = true;
					this.bigWinTimer = currentTime;
					this.bigWinSoundDone = false;
					this.pSpriteNovaSpray.QueueStartAnimation(currentTime);
					this.pSpriteNovaSpray.QueueStopAnimation(currentTime + 2000f);
					this.bigWinText.SetAnchorPosition(0.50039065f, 0.41877776f);
				}
				else
				{
					this.howBigWin = -1;
					this.bShowingBigWin = false;
					this.bigWinSoundDone = true;
					// Only the first payline five-symbol line is checked.
					for (int i = 0; i < this.currentWinningLines.Size(); i++)
					{
						if (this.currentWinningLines[i].winningLineType == WinningLineTypes.NORMAL_PAYLINE && this.currentWinningLines[i].winningSymbolCount == 5)
						{
							showFiveOfAKind = this.NeedToShowFiveOfAKind();
							break;
						}
					}
				}
				if (this.GetTotalWinAmount() > 0L || this.currentWinningLines.Size() > 0)
				{
					this.m_iCurrentWinningLineIndex = 0;
					SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.currentWinningLines, this.m_iCurrentWinningLineIndex, false));
				}
				// The five-of-a-kind display takes the place of starting the countup. Otherwise
				// StartCountup pays out.
				if (!showFiveOfAKind)
				{
					this.StartCountup();
				}
				else
				{
					this.StartFiveOfAKindAnim();
					this.m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
					this.m_iCurrentWinningLineIndex = 0;
					this.m_bShownAllWinningPaylines = false;
					this.m_bChangedPaylines = true;
					this.m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
					this.paylineRenderer.SetLastPaylineChangedTime();
					this.SetAllWinningSymbolsToAnimate();
					this.RestartSymbolAnimations();
					this.PlayWinningSymbolSound();
				}
			}
			else
			{
				// Insta-spins skip the presentation and go straight to the countup.
				this.StartCountup();
			}
		}
		public override void RenderGameOverlay()
		{
			// anticipationAnimatingTileMap belongs to the base class. The per-grid anticipation
			// maps are drawn further down.
			if (this.bDoingAnticipation)
			{
				this.anticipationAnimatingTileMap.Update();
				this.anticipationAnimatingTileMap.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(this.anticipationReel, 2, this.m_eSlotType));
			}
			this.fiveOfAKindSprite.Draw();
			if (this.bShowingBigWin)
			{
				string creditsString = PhantomSlotUtil.GetCreditsString(this.m_iWinAmount, this.m_eCurrentDenomination, this.m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
				// Chooses the logo for the tier from m_pInfoTextures: 5 for tier 3, 4 for tier 2
				// and 2 otherwise.
				if (this.howBigWin == 3)
				{
					this.m_pInfoTextures[5].DrawMid(0.34179688f, 0.14322917f);
				}
				else if (this.howBigWin == 2)
				{
					this.m_pInfoTextures[4].DrawMid(0.34179688f, 0.14322917f);
				}
				else
				{
					this.m_pInfoTextures[2].DrawMid(0.34179688f, 0.14322917f);
				}
				this.pSpriteNovaSpray.Update();
				this.pSpriteNovaSpray.SetPosition(0.34960938f, 0.14322917f);
				this.pSpriteNovaSpray.Draw();
				if (this.howBigWin == 3)
				{
					this.pTextureMegaWin_Plate.Draw(0.2397461f, 0.1171875f);
					this.pTextureMegaWin.Draw(0.2866211f, 0.5126953f);
				}
				else if (this.howBigWin == 2)
				{
					this.pTextureSuperWin_Plate.Draw(0.24438477f, 0.19042969f);
					this.pTextureSuperWin.Draw(0.27978516f, 0.5126953f);
				}
				else
				{
					this.pTextureBigWin_Plate.Draw(0.25585938f, 0.2861328f);
					this.pTextureBigWin.Draw(0.3779297f, 0.5126953f);
				}
				this.bigWinText.SetText(creditsString);
				this.bigWinText.DrawWithinWidth(0.35f);
				if (this.howBigWin == 3)
				{
					this.pSpriteFireworks.Update();
					this.pSpriteFireworks.Draw();
				}
				// After 7000 ms the big-win sound is marked done.
				if (!this.bigWinSoundDone && PhantomUtil.PhantomGetTimeMS() - this.bigWinTimer >= 7000f)
				{
					this.bigWinSoundDone = true;
				}
			}
			this.playButtonParticleSprite.Update();
			this.playButtonParticleSprite.Draw();
			this.pSprite_DummySprite.Update();
			this.pSpriteDummyTransfer.Update();
			this.pSprite_DarkOverlay.Update();
			this.pSprite_DarkOverlay.Draw();
			// Anticipation effect: drawn at row 2 of a main reel offset by half a symbol, or at
			// row 6 of a larger reel offset by half a larger symbol.
			if (this.bDoingAnticipation && this.anticipationReel < 5)
			{
				PhantomPoint symbolMidPosition = SlotUtilityFunctions.GetSymbolMidPosition(this.anticipationReel, 2, this.m_eSlotType);
				symbolMidPosition.y += SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f;
				this.anticipationMainReelAnimatingTileMap.Update();
				this.anticipationMainReelAnimatingTileMap.DrawMid(symbolMidPosition);
			}
			else if (this.bDoingAnticipation)
			{
				PhantomPoint symbolMidPosition = SlotUtilityFunctions.GetSymbolMidPosition(this.anticipationReel, 6, this.m_eSlotType);
				symbolMidPosition.y += SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f;
				this.anticipationColossalAnimatingTileMap.Update();
				this.anticipationColossalAnimatingTileMap.DrawMid(symbolMidPosition);
			}
			// Overlays are updated and then drawn in this order, with the free-spin award text
			// drawn last.
			this.pSprite_MoreFreeSpins.Update();
			this.pSprite_MoreFreeSpins.Draw();
			this.pSprite_TallyBox.Update();
			this.pSprite_TallyBox.Draw();
			this.pSprite_TextMoreFSAwarded.Update();
			this.pSprite_TextMoreFSAwarded.Draw();
			this.touchToStartButton.Draw();
			this.psFreeSpinTransition.Draw();
			this.pSprite_FreeSpinsAwarded.Update();
			this.pSprite_FreeSpinsAwarded.Draw();
			this.pSprite_TextTally.Update();
			this.pSprite_TextTally.Draw();
			this.pSprite_TextFSAwarded.Update();
			this.pSprite_TextFSAwarded.Draw();
		}
		public override string GetTriggeredBonusText()
		{
			return string.Empty;
		}
		/// <summary>
		/// Five or more halves give 20 spins with multiplier 20, and a special event is broadcast.
		/// Four give 12 and 5, three give 8 and 2. Fewer than three give 8 and leave the multiplier
		/// unchanged.
		/// </summary>
		protected int GetKissFreeSpinsWon()
		{
			int result = 8;
			int bonusCount = this.bonusSymbolsLanded;
			if (bonusCount >= 5)
			{
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
				result = 20;
				this.multiplierForFS = 20;
			}
			else if (bonusCount == 4)
			{
				result = 12;
				this.multiplierForFS = 5;
			}
			else if (bonusCount == 3)
			{
				result = 8;
				this.multiplierForFS = 2;
			}
			return result;
		}
		private void CheckAndPlayBonusLandingSound(int reel)
		{
			// Headroom falls with the reel index. Main reels 0-1 give 6, 2-3 give 5 and 4 gives 4.
			// Larger reels 5-6 give 3, 7-8 give 2 and 9 gives 1.
			int headroomBase = 6;
			int headroom = 0;
			if (reel < 5)
			{
				headroom = headroomBase - reel / 2;
			}
			else
			{
				headroom = headroomBase / 2 - (reel - 5) / 2;
			}
			// Needed headroom is 3 minus the sounds played so far, so early sounds need a reel
			// with more headroom.
			int neededHeadroom = 3;
			neededHeadroom -= this.m_nBonusTriggerSoundsPlayed;
			this.m_nBonusTriggerSoundsPlayed++;
			// From the third sound on, sound n plays entry n - 1 with no headroom check.
			if (this.m_nBonusTriggerSoundsPlayed == 6)
			{
				this.pSample_BonusTrigArray[5].Play();
			}
			else if (this.m_nBonusTriggerSoundsPlayed == 5)
			{
				this.pSample_BonusTrigArray[4].Play();
			}
			else if (this.m_nBonusTriggerSoundsPlayed == 4)
			{
				this.pSample_BonusTrigArray[3].Play();
			}
			else if (this.m_nBonusTriggerSoundsPlayed == 3)
			{
				this.pSample_BonusTrigArray[2].Play();
			}
			else
			{
				// First two sounds: the increment is undone, and entry n plays only if headroom
				// suffices. A first bonus on reel 9 has headroom 1, below 3, so nothing plays and
				// the count stays 0. On reel 0 the headroom is 6, so entry 0 plays and the count
				// becomes 1.
				this.m_nBonusTriggerSoundsPlayed--;
				// After a sixth sound, a further landing comes here. The count goes back to 6 and
				// the check against 6 blocks any more sounds.
				if (headroom >= neededHeadroom && this.m_nBonusTriggerSoundsPlayed < 6)
				{
					this.pSample_BonusTrigArray[this.m_nBonusTriggerSoundsPlayed].Play();
					this.m_nBonusTriggerSoundsPlayed++;
				}
			}
		}
		public override void UpdateSpinningReelsState()
		{
			bool anyReelSpinning = false;
			for (int q = 0; q < this.m_iTotalNumberOfReels; q++)
			{
				if (this.slotReels[q].IsSpinning())
				{
					anyReelSpinning = true;
				}
			}
			// Payout music left looping above volume 50 is turned down to 1 while the reels spin.
			if (this.payoutMusic.HasLoop() && this.payoutMusic.GetVolume() > 50)
			{
				this.payoutMusic.SetVolume(1);
			}
			if (!anyReelSpinning)
			{
				bool transfersDone = true;
				// Holds this state until every transfer sprite on both grids finishes, so payouts
				// see the final wilds.
				if (!this.usesShrinkingWilds && this.bWildTransferActivated)
				{
					for (int q = 0; q < 5; q++)
					{
						if (!this.pWildTransferSprites[q].ActionsComplete() || !this.pWildTransferSprites[q + 5].ActionsComplete())
						{
							transfersDone = false;
						}
					}
				}
				if (!transfersDone)
				{
					return;
				}
				// Clump placeholders on rows 0 to the row count are replaced with the symbol the
				// math model reveals for that reel, grid and mode. Other symbols are written back
				// unchanged.
				for (int i = 0; i < this.m_iTotalNumberOfReels; i++)
				{
					int theShorterReelHeight = SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType);
					if (i >= 5)
					{
						theShorterReelHeight = SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType);
					}
					for (int arrayIndex = 0; arrayIndex <= theShorterReelHeight; arrayIndex++)
					{
						int symbolType = this.slotReels[i].slotSymbolTypes[arrayIndex];
						int clumpSymbolOffset = this.mathModel.GetClumpSymbolOffset(this.slotReels[i].slotSymbolTypes[arrayIndex]);
						if (clumpSymbolOffset > -1)
						{
							symbolType = this.mathModel.GetSymbolToRevealOnReel(clumpSymbolOffset, this.m_bDoingFreeSpins, i < 5, i);
						}
						this.slotReels[i].SetSymbolType(arrayIndex, symbolType);
					}
				}
				// With every reel settled, this announces the spin end and moves to payouts.
				SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());
				this.StopStoryboardMusic();
				this.m_eGameState = GameStates.SHOWING_PAYOUTS;
				this.ClearWinningLines();
				this.CheckPayoutStatus();
			}
		}
		public override float GetNorvaTixDuration(int reel)
		{
			// The base time is 125 ms 60% of the time, 125-200 ms 30% of the time (Range's integer
			// maximum is exclusive), and 200 ms 10% of the time. Slow-down adds 1500 and reel 0
			// adds 1000. For example, reel 0 slowing with a roll of 95 gives 2700 ms. A larger
			// reel with a transfer running returns 0.
			float duration = 0f;
			int roll = UnityEngine.Random.Range(0, 100);
			if (roll < 60)
			{
				duration = 125f;
			}
			else if (roll < 90)
			{
				duration = (float)UnityEngine.Random.Range(125, 201);
			}
			else
			{
				duration = 200f;
			}
			if (this.slotReels[reel].bDoingReelSlowDown)
			{
				duration += 1500f;
			}
			if (reel == 0)
			{
				duration += 1000f;
			}
			if (reel > 4 && !this.pWildTransferSprites[reel].ActionsComplete())
			{
				duration = 0f;
			}
			return duration;
		}
		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);
			// Reel 0 starts a new spin's landings. This clears big-win state and hides highlights
			// left from the last spin.
			if (reel == 0)
			{
				this.bAllReelsLanded = false;
				this.bShowingBigWin = false;
				this.howBigWin = -1;
				this.bigWinSoundDone = true;
				for (int q = 0; q < 10; q++)
				{
					this.pBonusAnimatingSprites[q].SetFadeLevel(0f);
					this.pBonusAnimatingSpritesBot[q].SetFadeLevel(0f);
				}
			}
			if (reel == 9)
			{
				this.bAllReelsLanded = true;
			}
			this.numReelsLanded = reel;
			bool anticipateNextReel = false;
			// Reel 7 counts only if one bonus half has already landed, and reel 9 only if two
			// have. Otherwise that reel's halves are ignored this spin.
			if ((this.bonusSymbolsLanded >= 1 || reel != 7) && (this.bonusSymbolsLanded >= 2 || reel != 9))
			{
				bool bottomHalfLanded = false;
				// Top halves are tested first, so a reel showing both counts once, as a top.
				if (this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, COLOSSAL_KISS_SYMBOL_BONUS_TOP, false) > 0 || this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_TOP, false) > 0)
				{
					if (reel < 5)
					{
						// For a top half at row r, bonusPos is r's centre plus half a symbol in y.
						// The top sprite goes back to r's centre and the bottom sprite one symbol
						// further, each with 0.002 added.
						int bonusRow = this.GetSymbolRowOnReel(reel, COLOSSAL_KISS_SYMBOL_BONUS_TOP);
						PhantomPoint bonusPos = new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(reel, bonusRow, this.m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel, bonusRow, this.m_eSlotType).y);
						bonusPos.y += SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f;
						this.pBonusLandingSprites[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y - SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusLandingSpritesBot[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y + SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusLandingSprites[reel].SetFadeLevel(1f);
						this.pBonusLandingSpritesBot[reel].SetFadeLevel(1f);
						this.pBonusLandingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						this.pBonusLandingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						this.pBonusAnimatingSprites[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y - SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusAnimatingSpritesBot[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y + SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusAnimatingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						this.pBonusAnimatingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						// Base-game landings also store the sprite positions for the replay after
						// free spins.
						if (!this.m_bDoingFreeSpins)
						{
							this.bScatterFoundMain[reel] = true;
							this.bAnimatingThisReelBonus[reel] = true;
							this.rAnimatingSpritesLoc[reel] = new PhantomPoint(bonusPos.x, bonusPos.y - SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
							this.rAnimatingSpritesLocBot[reel] = new PhantomPoint(bonusPos.x, bonusPos.y + SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
						}
						else
						{
							this.bAnimatingThisFSReelBonus[reel] = true;
							this.bScatterFoundFS[reel] = true;
						}
					}
					else
					{
						// The same steps for the larger grid, using the larger symbol height.
						int bonusRow = this.GetSymbolRowOnReel(reel, COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_TOP);
						PhantomPoint bonusPos = new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(reel, bonusRow, this.m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel, bonusRow, this.m_eSlotType).y);
						bonusPos.y += SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f;
						this.pBonusLandingSprites[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y - SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusLandingSpritesBot[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y + SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusLandingSprites[reel].SetFadeLevel(1f);
						this.pBonusLandingSpritesBot[reel].SetFadeLevel(1f);
						this.pBonusLandingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						this.pBonusLandingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						this.pBonusAnimatingSprites[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y - SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusAnimatingSpritesBot[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y + SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusAnimatingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						this.pBonusAnimatingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						if (!this.m_bDoingFreeSpins)
						{
							this.bScatterFoundMain[reel] = true;
							this.bAnimatingThisReelBonus[reel] = true;
							this.rAnimatingSpritesLoc[reel] = new PhantomPoint(bonusPos.x, bonusPos.y - SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
							this.rAnimatingSpritesLocBot[reel] = new PhantomPoint(bonusPos.x, bonusPos.y + SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
						}
						else
						{
							this.bScatterFoundFS[reel] = true;
							this.bAnimatingThisFSReelBonus[reel] = true;
						}
					}
					// One count and one landing sound per reel.
					this.bonusSymbolsLanded++;
					this.CheckAndPlayBonusLandingSound(reel);
				}
				else if (this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM, false) > 0 || this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_BOTTOM, false) > 0)
				{
					if (reel < 5)
					{
						// For a bottom half the offset is reversed. bonusPos is its centre minus
						// half a symbol, so the top sprite sits one symbol away and the bottom
						// sprite on the row itself.
						int bonusRow = this.GetSymbolRowOnReel(reel, COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM);
						PhantomPoint bonusPos = new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(reel, bonusRow, this.m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel, bonusRow, this.m_eSlotType).y);
						bonusPos.y -= SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f;
						this.pBonusLandingSprites[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y - SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusLandingSpritesBot[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y + SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusLandingSprites[reel].SetFadeLevel(1f);
						this.pBonusLandingSpritesBot[reel].SetFadeLevel(1f);
						this.pBonusLandingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						this.pBonusLandingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						this.pBonusAnimatingSprites[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y - SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusAnimatingSpritesBot[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y + SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusAnimatingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						this.pBonusAnimatingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						if (!this.m_bDoingFreeSpins)
						{
							this.bScatterFoundMain[reel] = true;
							this.bAnimatingThisReelBonus[reel] = true;
							this.rAnimatingSpritesLoc[reel] = new PhantomPoint(bonusPos.x, bonusPos.y - SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
							this.rAnimatingSpritesLocBot[reel] = new PhantomPoint(bonusPos.x, bonusPos.y + SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
						}
						else
						{
							this.bScatterFoundFS[reel] = true;
							this.bAnimatingThisFSReelBonus[reel] = true;
						}
					}
					else
					{
						int bonusRow = this.GetSymbolRowOnReel(reel, COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_BOTTOM);
						PhantomPoint bonusPos = new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(reel, bonusRow, this.m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel, bonusRow, this.m_eSlotType).y);
						bonusPos.y -= SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f;
						this.pBonusLandingSprites[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y - SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusLandingSpritesBot[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y + SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusLandingSprites[reel].SetFadeLevel(1f);
						this.pBonusLandingSpritesBot[reel].SetFadeLevel(1f);
						this.pBonusLandingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						this.pBonusLandingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						this.pBonusAnimatingSprites[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y - SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusAnimatingSpritesBot[reel].SetMidPosition(new PhantomPoint(bonusPos.x, bonusPos.y + SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
						this.pBonusAnimatingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						this.pBonusAnimatingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						if (!this.m_bDoingFreeSpins)
						{
							this.bScatterFoundMain[reel] = true;
							this.bAnimatingThisReelBonus[reel] = true;
							this.rAnimatingSpritesLoc[reel] = new PhantomPoint(bonusPos.x, bonusPos.y - SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
							this.rAnimatingSpritesLocBot[reel] = new PhantomPoint(bonusPos.x, bonusPos.y + SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
						}
						else
						{
							this.bScatterFoundFS[reel] = true;
							this.bAnimatingThisFSReelBonus[reel] = true;
						}
					}
					this.bonusSymbolsLanded++;
					this.CheckAndPlayBonusLandingSound(reel);
					bottomHalfLanded = true;
				}
				// Two halves landed by reel 3, 4, 6 or 8 start anticipation on the next reel.
				if (this.bonusSymbolsLanded >= 2 && (reel == 3 || reel == 4 || reel == 6 || reel == 8))
				{
					anticipateNextReel = true;
				}
				if (this.bonusSymbolsLanded >= 3)
				{
					this.bFreeSpinsTriggered = true;
				}
			}
			// Plays the base-game trigger sound when the last reel lands.
			if (this.bonusSymbolsLanded >= 3 && reel == 9 && !this.m_bDoingFreeSpins && !this.bInstaSpinsEnabled)
			{
				this.pSample_ZBELL_03a2.Play();
			}
			// When main reel 4 lands, each main reel is checked. Four wilds start a transfer and
			// set bWildTransferActivated. During free spins, 1-3 wilds also start one, and after
			// 700 ms UpdateGameOverlayLayer fills rows 1-4 with wilds.
			if (reel == 4 && this.usesWildTransferBonus)
			{
				float superWildStartTime = -1f;
				for (int i = 0; i < 5; i++)
				{
					int numberOfSymbolsOnReel = this.GetNumberOfSymbolsOnReel(i, this.GetFSWildSymbol(), true);
					if (this.m_bDoingFreeSpins && numberOfSymbolsOnReel > 0 && numberOfSymbolsOnReel < 4)
					{
						float currentTime = PhantomUtil.PhantomGetTimeMS();
						superWildStartTime = currentTime;
						this.bReelFullWild[i] = true;
						this.BeginTransferWilds(i);
						this.psWildReelsTimer[i].QueueDummyAction(currentTime, 700f);
						this.bNeedToChangeSymbols[i] = true;
					}
					else if (numberOfSymbolsOnReel == 4)
					{
						this.bWildTransferActivated = true;
						this.bReelFullWild[i] = true;
						this.BeginTransferWilds(i);
					}
				}
				// The super-wild sound plays once, at the time of the last partial-reel trigger.
				if (superWildStartTime > 0f)
				{
					this.pSprite_DummySprite.QueuePlaySound(superWildStartTime, this.pSample_SUPERWILD);
				}
			}
			if (anticipateNextReel)
			{
				this.DoReelAnticipation(reel + 1);
			}
			// When the last reel lands, any anticipation sound still playing is stopped.
			if (reel == 9 && this.anticipationSound.IsPlaying())
			{
				this.anticipationSound.Stop();
			}
		}
		protected bool MainReelFoundFullWild()
		{
			// True when any main reel was marked full wild this spin.
			return this.bReelFullWild[0] || this.bReelFullWild[1] || this.bReelFullWild[2] || this.bReelFullWild[3] || this.bReelFullWild[4];
		}
		/// <summary>
		/// Plays a main-reel full-wild animation for 2250 ms, then fades it out over 50 ms.
		/// UpdateSpinningReelsState waits on this sprite before paying.
		/// </summary>
		public void BeginTransferWilds(int reelToTransfer)
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			this.pWildTransferSprites[reelToTransfer].SetFadeLevel(1f);
			this.pWildTransferSprites[reelToTransfer].QueueStartAnimation(currentTime);
			float transferDuration = 2250f;
			this.pWildTransferSprites[reelToTransfer].QueueStopAnimation(currentTime + transferDuration);
			this.pWildTransferSprites[reelToTransfer].QueueFade(currentTime + transferDuration, 1f, 0f, 50f);
		}
		public override void AdvanceWinningLines()
		{
			// Moves to the next line, wrapping to 0 and marking all lines shown after the last
			// one.
			int currentWinningLineIndex = this.m_iCurrentWinningLineIndex;
			if (++this.m_iCurrentWinningLineIndex >= this.currentWinningLines.Size())
			{
				this.m_iCurrentWinningLineIndex = 0;
				this.m_bShownAllWinningPaylines = true;
			}
			if (this.m_iCurrentWinningLineIndex != currentWinningLineIndex)
			{
				this.m_bChangedPaylines = true;
			}
			this.paylineRenderer.SetLastPaylineChangedTime();
			this.SetAllWinningSymbolsToAnimate();
			this.m_pSampleWinningSymbol.Stop();
			this.m_pSampleWinningWild.Stop();
			// No winning-symbol sound plays once the cycle has wrapped.
			if (!this.m_bShownAllWinningPaylines)
			{
				this.PlayWinningSymbolSound();
			}
			// Scatter and bonus lines, which have a paylineIndex below 0, are held for 1000 ms.
			// Paylines are held for 400 ms.
			if (this.currentWinningLines[this.m_iCurrentWinningLineIndex].paylineIndex < 0)
			{
				this.m_fPaylineCycleRate = 1000f;
			}
			else
			{
				this.m_fPaylineCycleRate = 400f;
			}
		}
		public override void SetAllWinningSymbolsToAnimate()
		{
			if (this.bInstaSpinsEnabled)
			{
				return;
			}
			// Once per spin, this starts both wild animations and animates every wild on a winning
			// payline: main rows 1-4 and larger rows 1-12.
			if (this.bAnimateSymbolsOncePerSpin)
			{
				this.bAnimateSymbolsOncePerSpin = false;
				this.animatingSymbols[COLOSSAL_KISS_SYMBOL_WILD].StartAnimating();
				this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_WILD].StartAnimating();
				for (int q = 0; q < 5; q++)
				{
					for (int row = 1; row < 5; row++)
					{
						if (this.GetSymbolImageIndex(q, row) == this.GetWildSymbol() && this.DoesAWinningPaylineTouchSymbolSpot(q, row, false))
						{
							this.slotReels[q].SetSymbolToAnimate(row);
						}
					}
				}
				for (int q = 5; q < 10; q++)
				{
					for (int row = 1; row < 13; row++)
					{
						if (this.GetSymbolImageIndex(q, row) == this.GetColossalWildSymbol() && this.DoesAWinningPaylineTouchSymbolSpot(q, row, false))
						{
							this.slotReels[q].SetSymbolToAnimate(row);
						}
					}
				}
			}
			WinningLineInfo winningLineInfo = this.currentWinningLines[this.m_iCurrentWinningLineIndex];
			// Scatter lines animate each cell recorded on them.
			if (winningLineInfo.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
			{
				for (int q = 0; q < winningLineInfo.symbolsOfInterest.Size(); q++)
				{
					SlotSymbolPosition slotSymbolPosition = winningLineInfo.symbolsOfInterest[q];
					this.slotReels[slotSymbolPosition.reel].SetSymbolToAnimate(slotSymbolPosition.row);
				}
			}
		}
		public override bool DoesAWinningPaylineTouchSymbolSpot(int reel, int row, bool bCheckScatteredLines)
		{
			// Payline indices divisible by 4 belong to the main grid and the others to the larger
			// grid. A spot touches when its reel is among the first winningSymbolCount reels of
			// the line and the line's row there matches. For example, payline 8 tests main reel 1
			// as j = 1, and payline 9 tests larger reel 6 as j = 1.
			bool touches = false;
			for (int i = 0; i < this.currentWinningLines.Size(); i++)
			{
				if (this.currentWinningLines[i].winningLineType == WinningLineTypes.NORMAL_PAYLINE)
				{
					if (reel < 5)
					{
						if (this.currentWinningLines[i].paylineIndex % 4 == 0)
						{
							for (int j = 0; j < this.currentWinningLines[i].winningSymbolCount; j++)
							{
								if (!touches && j == reel && SlotUtilityFunctions.GetPaylineShape(this.currentWinningLines[i].paylineIndex, this.m_eSlotType).GetRowForReel(j) == row)
								{
									touches = true;
								}
							}
						}
					}
					else if (this.currentWinningLines[i].paylineIndex % 4 != 0)
					{
						for (int j = 0; j < this.currentWinningLines[i].winningSymbolCount; j++)
						{
							if (!touches && j == reel - 5 && SlotUtilityFunctions.GetPaylineShape(this.currentWinningLines[i].paylineIndex, this.m_eSlotType).GetRowForReel(j) == row)
							{
								touches = true;
							}
						}
					}
				}
				else if (bCheckScatteredLines && this.currentWinningLines[i].winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
				{
					// With bCheckScatteredLines set, a scatter line touches any spot on reels
					// below m_iNumberOfReels, rows 1 to the main row count, that shows one of its
					// winning symbols.
					for (int q = 0; q < this.m_iNumberOfReels; q++)
					{
						for (int j = 1; j < SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType) + 1; j++)
						{
							for (int k = 0; k < this.currentWinningLines[i].GetWinningSymbolTypeCount(); k++)
							{
								if (!touches && this.currentWinningLines[i].GetWinningSymbol(k) == this.GetSymbolImageIndex(q, j) && q == reel && j == row)
								{
									touches = true;
								}
							}
						}
					}
				}
			}
			return touches;
		}
		public override bool SymbolIsWild(int symbolType)
		{
			// Both wild ids count as wild in both modes.
			return symbolType == this.GetWildSymbol() || symbolType == this.GetColossalWildSymbol() || symbolType == this.GetFSWildSymbol() || symbolType == this.GetFSColossalWildSymbol();
		}
		public bool SymbolIsBonus(int symbolType)
		{
			// True for the four bonus halves, main and larger.
			return symbolType == this.GetBonusSymbolTop() || symbolType == this.GetBonusSymbolBottom() || symbolType == this.GetColossalBonusSymbolTop() || symbolType == this.GetColossalBonusSymbolBottom();
		}
		public override bool SymbolCountsAsSymbol(int controlSymbol, int candidateSymbol)
		{
			// Groups that count as each other: 0-3, where each matches the other three but not
			// itself, and 4-7, where each matches all four. Also the bonus halves 17-18, the
			// larger groups 23-30 and 31-38, and the larger bonus halves 48-49. Any other control
			// symbol matches nothing here.
			switch (controlSymbol)
			{
			case 0:
				return candidateSymbol == 1 || candidateSymbol == 2 || candidateSymbol == 3;
			case 1:
				return candidateSymbol == 0 || candidateSymbol == 2 || candidateSymbol == 3;
			case 2:
				return candidateSymbol == 0 || candidateSymbol == 1 || candidateSymbol == 3;
			case 3:
				return candidateSymbol == 0 || candidateSymbol == 1 || candidateSymbol == 2;
			case 4:
				return candidateSymbol == 4 || candidateSymbol == 5 || candidateSymbol == 6 || candidateSymbol == 7;
			case 5:
				return candidateSymbol == 4 || candidateSymbol == 5 || candidateSymbol == 6 || candidateSymbol == 7;
			case 6:
				return candidateSymbol == 4 || candidateSymbol == 5 || candidateSymbol == 6 || candidateSymbol == 7;
			case 7:
				return candidateSymbol == 4 || candidateSymbol == 5 || candidateSymbol == 6 || candidateSymbol == 7;
			case 17:
				return candidateSymbol == 17 || candidateSymbol == 18;
			case 18:
				return candidateSymbol == 17 || candidateSymbol == 18;
			case 23:
				return candidateSymbol == 23 || candidateSymbol == 24 || candidateSymbol == 25 || candidateSymbol == 26 || candidateSymbol == 27 || candidateSymbol == 28 || candidateSymbol == 29 || candidateSymbol == 30;
			case 24:
				return candidateSymbol == 23 || candidateSymbol == 24 || candidateSymbol == 25 || candidateSymbol == 26 || candidateSymbol == 27 || candidateSymbol == 28 || candidateSymbol == 29 || candidateSymbol == 30;
			case 25:
				return candidateSymbol == 23 || candidateSymbol == 24 || candidateSymbol == 25 || candidateSymbol == 26 || candidateSymbol == 27 || candidateSymbol == 28 || candidateSymbol == 29 || candidateSymbol == 30;
			case 26:
				return candidateSymbol == 23 || candidateSymbol == 24 || candidateSymbol == 25 || candidateSymbol == 26 || candidateSymbol == 27 || candidateSymbol == 28 || candidateSymbol == 29 || candidateSymbol == 30;
			case 27:
				return candidateSymbol == 23 || candidateSymbol == 24 || candidateSymbol == 25 || candidateSymbol == 26 || candidateSymbol == 27 || candidateSymbol == 28 || candidateSymbol == 29 || candidateSymbol == 30;
			case 28:
				return candidateSymbol == 23 || candidateSymbol == 24 || candidateSymbol == 25 || candidateSymbol == 26 || candidateSymbol == 27 || candidateSymbol == 28 || candidateSymbol == 29 || candidateSymbol == 30;
			case 29:
				return candidateSymbol == 23 || candidateSymbol == 24 || candidateSymbol == 25 || candidateSymbol == 26 || candidateSymbol == 27 || candidateSymbol == 28 || candidateSymbol == 29 || candidateSymbol == 30;
			case 30:
				return candidateSymbol == 23 || candidateSymbol == 24 || candidateSymbol == 25 || candidateSymbol == 26 || candidateSymbol == 27 || candidateSymbol == 28 || candidateSymbol == 29 || candidateSymbol == 30;
			case 31:
				return candidateSymbol == 31 || candidateSymbol == 32 || candidateSymbol == 33 || candidateSymbol == 34 || candidateSymbol == 35 || candidateSymbol == 36 || candidateSymbol == 37 || candidateSymbol == 38;
			case 32:
				return candidateSymbol == 31 || candidateSymbol == 32 || candidateSymbol == 33 || candidateSymbol == 34 || candidateSymbol == 35 || candidateSymbol == 36 || candidateSymbol == 37 || candidateSymbol == 38;
			case 33:
				return candidateSymbol == 31 || candidateSymbol == 32 || candidateSymbol == 33 || candidateSymbol == 34 || candidateSymbol == 35 || candidateSymbol == 36 || candidateSymbol == 37 || candidateSymbol == 38;
			case 34:
				return candidateSymbol == 31 || candidateSymbol == 32 || candidateSymbol == 33 || candidateSymbol == 34 || candidateSymbol == 35 || candidateSymbol == 36 || candidateSymbol == 37 || candidateSymbol == 38;
			case 35:
				return candidateSymbol == 31 || candidateSymbol == 32 || candidateSymbol == 33 || candidateSymbol == 34 || candidateSymbol == 35 || candidateSymbol == 36 || candidateSymbol == 37 || candidateSymbol == 38;
			case 36:
				return candidateSymbol == 31 || candidateSymbol == 32 || candidateSymbol == 33 || candidateSymbol == 34 || candidateSymbol == 35 || candidateSymbol == 36 || candidateSymbol == 37 || candidateSymbol == 38;
			case 37:
				return candidateSymbol == 31 || candidateSymbol == 32 || candidateSymbol == 33 || candidateSymbol == 34 || candidateSymbol == 35 || candidateSymbol == 36 || candidateSymbol == 37 || candidateSymbol == 38;
			case 38:
				return candidateSymbol == 31 || candidateSymbol == 32 || candidateSymbol == 33 || candidateSymbol == 34 || candidateSymbol == 35 || candidateSymbol == 36 || candidateSymbol == 37 || candidateSymbol == 38;
			case 48:
				return candidateSymbol == 48 || candidateSymbol == 49;
			case 49:
				return candidateSymbol == 48 || candidateSymbol == 49;
			default:
				return false;
			}
		}
		public override int GetAnySymbolPay(int symbolType, int count)
		{
			// Mixed pays: the 0-3 and 23-30 group pays 25, 50 and 250 for 3, 4 and 5. The 4-7 and
			// 31-38 group pays 20, 40 and 200. Any other symbol or count returns 0.
			switch (symbolType)
			{
			case 23:
			case 24:
			case 25:
			case 26:
			case 27:
			case 28:
			case 29:
			case 30:
			case 0:
			case 1:
			case 2:
			case 3:
				switch (count)
				{
				case 3:
					return 25;
				case 4:
					return 50;
				case 5:
					return 250;
				}
				break;
			case 31:
			case 32:
			case 33:
			case 34:
			case 35:
			case 36:
			case 37:
			case 38:
			case 4:
			case 5:
			case 6:
			case 7:
				switch (count)
				{
				case 3:
					return 20;
				case 4:
					return 40;
				case 5:
					return 200;
				}
				break;
			}
			return 0;
		}
		public override int GetAnyPaySymbolRank(int payingSymbolType)
		{
			// Ranks for mixed pays, matching iSymbolRank: 0 for 0-3, 1 for 4-7, and -1 otherwise.
			switch (payingSymbolType)
			{
			case 0:
			case 1:
			case 2:
			case 3:
				return 0;
			case 4:
			case 5:
			case 6:
			case 7:
				return 1;
			default:
				return -1;
			}
		}
		/// <summary>
		/// Left empty, so calls from the payout code do nothing. UpdateMusicFreeSpinsPayingOutState
		/// fades the free-spin music back instead.
		/// </summary>
		public override void ContinueFreeSpinMusic()
		{
		}
		public override void UpdatePayingOutState()
		{
			// Insta-spins pay everything at once and zero the timers, so the check below runs
			// immediately.
			if (this.bInstaSpinsEnabled)
			{
				this.m_fCreditPaidOutTimer = 0f;
				this.m_iWinAmount += this.m_i64CreditsToPayout;
				this.m_iCredits += this.m_i64CreditsToPayout;
				this.m_i64CreditsToPayout = 0L;
				this.m_bShownAllWinningPaylines = true;
				this.m_fStateUpdateTimer = 0f;
			}
			// Pays at most once every 15 ms.
			float payoutInterval = 15f;
			if (PhantomUtil.PhantomGetTimeMS() - this.m_fCreditPaidOutTimer > payoutInterval)
			{
				if (this.m_i64CreditsToPayout > 0L)
				{
					// With a countup length of 0, the whole amount is paid in one tick.
					long creditsThisTick = this.m_i64CreditsToPayout;
					double progress = 0.0;
					if (this.m_fFreeSpinsMusicFadeInDelay > 0f)
					{
						// Otherwise the balance follows a straight line from start to start + win
						// over m_fFreeSpinsMusicFadeInDelay ms. Example: start 1000, win 500,
						// length 2000 ms, 1000 ms passed gives a target of 1250. With credits at
						// 1100, this tick pays 150.
						progress = (double)((PhantomUtil.PhantomGetTimeMS() - this.m_fCreditCounterStartTime) / this.m_fFreeSpinsMusicFadeInDelay);
					}
					if (progress > 1.0)
					{
						progress = 1.0;
					}
					else if (progress < 0.0)
					{
						progress = 0.0;
					}
					if (this.m_fFreeSpinsMusicFadeInDelay > 0f)
					{
						creditsThisTick = (long)(progress * (double)this.m_iCreditCounterWinValue + (double)this.m_iCreditCounterStartValue - (double)this.m_iCredits);
					}
					// Never pays more than remains.
					if (this.m_i64CreditsToPayout >= creditsThisTick)
					{
						this.m_iWinAmount += creditsThisTick;
						this.m_iCredits += creditsThisTick;
						this.m_i64CreditsToPayout -= creditsThisTick;
					}
					else
					{
						this.m_iWinAmount += this.m_i64CreditsToPayout;
						this.m_iCredits += this.m_i64CreditsToPayout;
						this.m_i64CreditsToPayout = 0L;
					}
					this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				}
				// Once all is paid, the countup loop stops and payout status is checked again if
				// asked.
				if (this.m_i64CreditsToPayout == 0L)
				{
					this.bShowingWinAnimation = false;
					this.StopCreditCounterLoop();
					if (this.m_bDoingFreeSpins)
					{
						this.ContinueFreeSpinMusic();
					}
					if (!this.m_bShownAllWinningPaylines)
					{
						this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}
					if (this.m_bNeedToCheckPayoutStatus)
					{
						this.CheckPayoutStatus();
					}
				}
				this.m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		public override void StopCreditCounterLoop()
		{
			// Base game: stops the payout music. Free spins during a big win: if the big-win track
			// is playing, the stinger starts once, queued music actions are cancelled and the
			// track stops. Every tier does the same.
			if (!this.m_bDoingFreeSpins)
			{
				if (this.payoutMusic.IsPlaying())
				{
					this.payoutMusic.Stop();
				}
			}
			else if (this.bShowingBigWin)
			{
				if (this.howBigWin == 3)
				{
					if (this.pSample_Biggest_Big_Win.IsPlaying())
					{
						if (!this.pSampleBigWinStinger3.IsPlaying())
						{
							this.pSampleBigWinStinger3.Play();
							this.pSpriteDummyBigWinMusic.ClearActionsQueue();
						}
						this.pSample_Biggest_Big_Win.Stop();
					}
				}
				else if (this.howBigWin == 2)
				{
					if (this.pSample_Biggest_Big_Win.IsPlaying())
					{
						if (!this.pSampleBigWinStinger3.IsPlaying())
						{
							this.pSampleBigWinStinger3.Play();
							this.pSpriteDummyBigWinMusic.ClearActionsQueue();
						}
						this.pSample_Biggest_Big_Win.Stop();
					}
				}
				else if (this.pSample_Biggest_Big_Win.IsPlaying())
				{
					if (!this.pSampleBigWinStinger3.IsPlaying())
					{
						this.pSampleBigWinStinger3.Play();
						this.pSpriteDummyBigWinMusic.ClearActionsQueue();
					}
					this.pSample_Biggest_Big_Win.Stop();
				}
			}
		}
		public override void PlayPayingOutSound()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			// The level comes from the win per line bet, from 1 to 19. For example, a win of 5000
			// at 20 per line is 250, which is above 241, so the level is 12.
			long winPerLineBet = this.GetTotalWinAmount() / this.m_iBetPerLine;
			int countupLevel = 0;
			if (winPerLineBet > 10000000L)
			{
				countupLevel = 19;
			}
			else if (winPerLineBet > 1500L)
			{
				countupLevel = 18;
			}
			else if (winPerLineBet > 1250L)
			{
				countupLevel = 17;
			}
			else if (winPerLineBet > 1000L)
			{
				countupLevel = 16;
			}
			else if (winPerLineBet > 800L)
			{
				countupLevel = 15;
			}
			else if (winPerLineBet > 520L)
			{
				countupLevel = 14;
			}
			else if (winPerLineBet > 281L)
			{
				countupLevel = 13;
			}
			else if (winPerLineBet > 241L)
			{
				countupLevel = 12;
			}
			else if (winPerLineBet > 201L)
			{
				countupLevel = 11;
			}
			else if (winPerLineBet > 161L)
			{
				countupLevel = 10;
			}
			else if (winPerLineBet > 129L)
			{
				countupLevel = 9;
			}
			else if (winPerLineBet > 97L)
			{
				countupLevel = 8;
			}
			else if (winPerLineBet > 65L)
			{
				countupLevel = 7;
			}
			else if (winPerLineBet > 41L)
			{
				countupLevel = 6;
			}
			else if (winPerLineBet > 33L)
			{
				countupLevel = 5;
			}
			else if (winPerLineBet > 25L)
			{
				countupLevel = 4;
			}
			else if (winPerLineBet > 17L)
			{
				countupLevel = 3;
			}
			else if (winPerLineBet > 9L)
			{
				countupLevel = 2;
			}
			else
			{
				countupLevel = 1;
			}
			// A bet above 2/3 of the maximum raises the level by one, and below 1/3 lowers it by
			// one. The level is then held to 1-19.
			if (this.m_iBetPerLine * this.m_iPaylinesBetCount > (long)this.m_iNumberOfPaylines * this.GetMaxBetPerLine() * 0.6666666666666666)
			{
				countupLevel++;
			}
			else if (this.m_iBetPerLine * this.m_iPaylinesBetCount < (long)this.m_iNumberOfPaylines * this.GetMaxBetPerLine() * 0.3333333333333333)
			{
				countupLevel--;
			}
			if (countupLevel <= 0)
			{
				countupLevel = 1;
			}
			else if (countupLevel > 19)
			{
				countupLevel = 19;
			}
			// The level picks the countup length in ms, from 0 for levels 1-2 up to 48000 for 19.
			// Big wins use 14500. UpdatePayingOutState uses this as the payout duration and
			// UpdateMusicFreeSpinsPayingOutState as the music delay.
			if (!this.bShowingBigWin)
			{
				switch (countupLevel)
				{
				case 1:
				default:
					this.m_fFreeSpinsMusicFadeInDelay = 0f;
					break;
				case 2:
					this.m_fFreeSpinsMusicFadeInDelay = 0f;
					break;
				case 3:
					this.m_fFreeSpinsMusicFadeInDelay = 450f;
					break;
				case 4:
					this.m_fFreeSpinsMusicFadeInDelay = 900f;
					break;
				case 5:
					this.m_fFreeSpinsMusicFadeInDelay = 1200f;
					break;
				case 6:
					this.m_fFreeSpinsMusicFadeInDelay = 1500f;
					break;
				case 7:
					this.m_fFreeSpinsMusicFadeInDelay = 2400f;
					break;
				case 8:
					this.m_fFreeSpinsMusicFadeInDelay = 2800f;
					break;
				case 9:
					this.m_fFreeSpinsMusicFadeInDelay = 3500f;
					break;
				case 10:
					this.m_fFreeSpinsMusicFadeInDelay = 3700f;
					break;
				case 11:
					this.m_fFreeSpinsMusicFadeInDelay = 5400f;
					break;
				case 12:
					this.m_fFreeSpinsMusicFadeInDelay = 6800f;
					break;
				case 13:
					this.m_fFreeSpinsMusicFadeInDelay = 9800f;
					break;
				case 14:
					this.m_fFreeSpinsMusicFadeInDelay = 15500f;
					break;
				case 15:
					this.m_fFreeSpinsMusicFadeInDelay = 22250f;
					break;
				case 16:
					this.m_fFreeSpinsMusicFadeInDelay = 28000f;
					break;
				case 17:
					this.m_fFreeSpinsMusicFadeInDelay = 34000f;
					break;
				case 18:
					this.m_fFreeSpinsMusicFadeInDelay = 39500f;
					break;
				case 19:
					this.m_fFreeSpinsMusicFadeInDelay = 48000f;
					break;
				}
			}
			else
			{
				this.m_fFreeSpinsMusicFadeInDelay = 14500f;
			}
			if (!this.bShowingBigWin)
			{
				// During free spins the silent bang-up loop from StartFreeSpinMusic is turned up.
				// In the base game one of four loop and end pairs is picked at random, since
				// Range(0, 4) gives 0-3.
				if (this.m_bDoingFreeSpins)
				{
					this.payoutMusic.SetVolume(100);
				}
				else
				{
					switch (UnityEngine.Random.Range(0, 4))
					{
					case 0:
						this.payoutMusic.Loop(this.pSample_KISS_BANGUP, this.pSample_Kiss_Bangup_Stop, 500f);
						break;
					case 1:
						this.payoutMusic.Loop(this.pSample_Kiss_Bangup_Loop, this.pSample_Kiss_Bangup_Stop2, 500f);
						break;
					case 2:
						this.payoutMusic.Loop(this.pSample_Kiss_Bangup_Loop2, this.pSample_Kiss_Bangup_Stop3, 500f);
						break;
					case 3:
						this.payoutMusic.Loop(this.pSample_Kiss_Bangup_Loop3, this.pSample_Kiss_Bangup_Stop4, 500f);
						break;
					}
				}
			}
			else
			{
				this.bigWinSound.Stop();
				// Base game: tier 3 lets the track play out. Lower tiers stop it after 31521 or
				// 15262 ms through pTimerStopPayoutMusic.
				if (!this.m_bDoingFreeSpins)
				{
					if (this.GetTotalWinAmount() >= 250L * this.GetTotalBetAmount())
					{
						this.payoutMusic.Start(this.pSample_Biggest_Big_Win, this.pSampleBigWinStinger3, 10f);
					}
					else if (this.GetTotalWinAmount() >= 100L * this.GetTotalBetAmount())
					{
						this.payoutMusic.Start(this.pSample_Biggest_Big_Win, this.pSampleBigWinStinger3, 10f);
						this.pTimerStopPayoutMusic.StartTimer(31521f);
					}
					else
					{
						this.payoutMusic.Start(this.pSample_Biggest_Big_Win, this.pSampleBigWinStinger3, 10f);
						this.pTimerStopPayoutMusic.StartTimer(15262f);
					}
				}
				else if (this.GetTotalWinAmount() >= 250L * this.m_iBetPerLine * this.m_iPaylinesBetCount)
				{
					// Free spins measure against per-line bet times lines, and queue the stinger
					// and fade on the dummy sprite at the same delays.
					this.pSample_Biggest_Big_Win.Play();
				}
				else if (this.GetTotalWinAmount() >= 100L * this.m_iBetPerLine * this.m_iPaylinesBetCount)
				{
					this.pSample_Biggest_Big_Win.Play();
					this.pSpriteDummyBigWinMusic.QueuePlaySound(currentTime + 31521f, this.pSampleBigWinStinger3);
					this.pSpriteDummyBigWinMusic.QueueFadeOutSound(currentTime + 31521f, 50f, this.pSample_Biggest_Big_Win, false);
				}
				else
				{
					this.pSample_Biggest_Big_Win.Play();
					this.pSpriteDummyBigWinMusic.QueuePlaySound(currentTime + 15262f, this.pSampleBigWinStinger3);
					this.pSpriteDummyBigWinMusic.QueueFadeOutSound(currentTime + 15262f, 50f, this.pSample_Biggest_Big_Win, false);
				}
			}
			// The countup ramp runs from this start value: the credit balance, which the payout
			// ticks raise in free spins too.
			this.m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
			if (this.m_bDoingFreeSpins)
			{
				this.m_iCreditCounterStartValue = this.m_iCredits;
			}
			else
			{
				this.m_iCreditCounterStartValue = this.m_iCredits;
			}
			// The target of the payout line: UpdatePayingOutState pays toward start + this win.
			this.m_iCreditCounterWinValue = this.GetTotalWinAmount();
			this.m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
			this.m_bShouldDoFreeSpinMusicFadeIn = true;
		}
		protected void WaitStopAndPlay()
		{
			// Stops the big-win music once the timer ends, if payout music is still playing.
			if (this.pTimerStopPayoutMusic.IsDone() && this.payoutMusic.IsPlaying())
			{
				this.payoutMusic.Stop();
				this.pSample_Biggest_Big_Win.Stop();
			}
		}
		public override void AwardRemainingCredits()
		{
			// Skips the countup. It stops sounds, swaps any big-win track for its stinger and pays
			// the rest at once. During free spins the rest goes to the free-spin total, not to
			// credits. With nothing left, payout status is checked.
			this.m_pSampleWinningSymbol.Stop();
			this.m_pSampleWinningWild.Stop();
			this.StopCreditCounterLoop(this.m_bDoingFreeSpins);
			if (this.pSample_Biggest_Big_Win.IsPlaying())
			{
				this.pSample_Biggest_Big_Win.Stop();
				if (!this.pSampleBigWinStinger3.IsPlaying())
				{
					this.pSampleBigWinStinger3.Play();
					this.pSpriteDummyBigWinMusic.ClearActionsQueue();
				}
			}
			if (this.m_bDoingFreeSpins)
			{
				this.m_bShouldDoFreeSpinMusicFadeIn = false;
				this.ContinueFreeSpinMusic();
			}
			if (this.m_i64CreditsToPayout > 0L)
			{
				if (this.m_bDoingFreeSpins)
				{
					this.m_i64FreeSpinWinAmount += this.m_i64CreditsToPayout;
					this.m_bShownAllWinningPaylines = true;
				}
				else
				{
					this.m_iCredits += this.m_i64CreditsToPayout;
				}
				this.m_iWinAmount += this.m_i64CreditsToPayout;
				this.m_i64CreditsToPayout = 0L;
				this.m_bShownAllWinningPaylines = true;
			}
			else
			{
				this.CheckPayoutStatus();
			}
		}
		public override void StartCountup()
		{
			// During free spins, free-spin music drops to the bang-up volume over 250 ms when
			// lines won.
			if (this.m_bDoingFreeSpins && this.currentWinningLines.Size() > 0 && this.m_pSampleFreeSpinMusic != null)
			{
				this.m_pSampleFreeSpinMusic.SetFade(250f, 100, this.GetFreeSpinMusicVolumeDuringBangup());
			}
			SlotEventDispatcher.Broadcast(new SlotEventPayout(this.GetTotalWinAmount(), this.GetTotalBetAmount(), (int)this.m_eCurrentDenomination, this.bDreamWorld, this.m_bDoingFreeSpins, this.PaidForSpin()));
			long totalWinAmount = this.GetTotalWinAmount();
			// Adds to any amount still waiting to be paid.
			this.m_i64CreditsToPayout += totalWinAmount;
			if (this.GetTotalWinAmount() > 0L)
			{
				this.HandleWinningSpin();
			}
			else if (this.GetTotalWinAmount() == 0L)
			{
				this.HandleLosingSpin();
			}
			if (!this.m_bDoingFreeSpins)
			{
				this.UpdateSessionStats(this.PaidForSpin());
			}
			// A win or any line moves to payouts and starts symbol animation and sound. A losing
			// free spin still moves to payouts, while a losing base spin returns to placing bets.
			if (this.m_i64CreditsToPayout > 0L || this.currentWinningLines.Size() > 0)
			{
				this.m_eGameState = GameStates.SHOWING_PAYOUTS;
				this.m_iCurrentWinningLineIndex = 0;
				this.m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
				this.m_bShownAllWinningPaylines = false;
				this.m_bChangedPaylines = true;
				this.m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
				this.paylineRenderer.SetLastPaylineChangedTime();
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.currentWinningLines, this.m_iCurrentWinningLineIndex, false));
				if (!this.bInstaSpinsEnabled)
				{
					this.SetAllWinningSymbolsToAnimate();
					this.RestartSymbolAnimations();
					this.PlayWinningSymbolSound();
				}
				if (this.m_i64CreditsToPayout > 0L && !this.bInstaSpinsEnabled)
				{
					this.PlayPayingOutSound();
				}
			}
			else if (this.m_bDoingFreeSpins)
			{
				this.m_eGameState = GameStates.SHOWING_PAYOUTS;
				this.m_bShownAllWinningPaylines = true;
			}
			else
			{
				this.m_eGameState = GameStates.PLACING_BETS;
				this.m_bShownAllWinningPaylines = true;
				this.CheckPayoutStatus();
			}
			this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			// The win animation plays only for wins above 100.
			if (totalWinAmount > 100L)
			{
				this.bShowingWinAnimation = true;
				this.bWinAnimFirstLoop = true;
				this.currentWinAnimFrame = 0;
			}
		}
		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			// Waits 3000 ms, or 5 with insta-spins. It then leaves free-spin mode, reports the
			// free-spin total, restores base reels and probabilities, and clears pending pay and
			// music.
			float transitionDelay = 3000f;
			if (this.bInstaSpinsEnabled)
			{
				transitionDelay = 5f;
			}
			if (PhantomUtil.PhantomGetTimeMS() - this.m_fStateUpdateTimer > transitionDelay)
			{
				this.m_bDoingFreeSpins = false;
				this.AdjustFreeSpinStats();
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(this.m_i64FreeSpinWinAmount, (int)this.m_eCurrentDenomination, this.bDreamWorld, this.m_iLastFreeSpinsID));
				this.ClearWinningLines();
				this.InitReelProbs();
				this.RestoreSavedReels();
				this.ClearFreeSpinWinOffset();
				this.m_i64CreditsToPayout = 0L;
				this.m_iWinAmount = 0L;
				this.StopFreeSpinMusic();
				this.m_bPaidOutThisSpin = false;
				this.CheckPayoutStatus();
			}
		}
		public override void UpdateMusicFreeSpinsPayingOutState()
		{
			// Runs once after the countup length has passed. It restores free-spin music from 50
			// to 100 over 250 ms, fades and mutes the payout music (playing the stinger if it was
			// above 50), and swaps any big-win track for its stinger.
			if (PhantomUtil.PhantomGetTimeMS() - this.m_fFreeSpinsMusicFadeInTimer > this.m_fFreeSpinsMusicFadeInDelay && this.m_bShouldDoFreeSpinMusicFadeIn)
			{
				this.m_bShouldDoFreeSpinMusicFadeIn = false;
				if (this.m_pSampleFreeSpinMusic != null)
				{
					this.m_pSampleFreeSpinMusic.SetFade(250f, 50, 100);
				}
				this.payoutMusic.SetFadeOut(50f);
				if (this.payoutMusic.GetVolume() > 50)
				{
					this.PlayStinger();
				}
				this.payoutMusic.SetVolume(1);
				if (this.bShowingBigWin)
				{
					if (this.howBigWin == 3)
					{
						if (this.pSample_Biggest_Big_Win.IsPlaying())
						{
							if (!this.pSampleBigWinStinger3.IsPlaying())
							{
								this.pSampleBigWinStinger3.Play();
								this.pSpriteDummyBigWinMusic.ClearActionsQueue();
							}
							this.pSample_Biggest_Big_Win.Stop();
						}
					}
					else if (this.howBigWin == 2)
					{
						if (this.pSample_Biggest_Big_Win.IsPlaying())
						{
							if (!this.pSampleBigWinStinger3.IsPlaying())
							{
								this.pSampleBigWinStinger3.Play();
								this.pSpriteDummyBigWinMusic.ClearActionsQueue();
							}
							this.pSample_Biggest_Big_Win.Stop();
						}
					}
					else if (this.pSample_Biggest_Big_Win.IsPlaying())
					{
						if (!this.pSampleBigWinStinger3.IsPlaying())
						{
							this.pSampleBigWinStinger3.Play();
							this.pSpriteDummyBigWinMusic.ClearActionsQueue();
						}
						this.pSample_Biggest_Big_Win.Stop();
					}
				}
			}
		}
		public override void StartFreeSpinMusic()
		{
			// Starts the free-spin loop only if it is not already playing, fading it in with the
			// blue reveal loop kept silent.
			if (this.GetFreeSpinMusicSoundFilename() != null && (this.m_pSampleFreeSpinMusic == null || !this.m_pSampleFreeSpinMusic.IsPlaying(0)))
			{
				if (this.m_pSampleFreeSpinMusic == null)
				{
					this.m_pSampleFreeSpinMusic = new PhantomSample();
				}
				this.m_pSampleFreeSpinMusic.Stop();
				this.m_pSampleFreeSpinMusic = this.GetFreeSpinMusicSoundFilename();
				this.m_pSampleFreeSpinMusic.SetSampleType((int)SoundCategory.SoundCategory_Music);
				this.m_pSampleFreeSpinMusic.SetFadeIn(50f, 100, 2);
				this.pSample_heatS_blue.SetFadeIn(50f, 0, 2);
			}
			// The bang-up loop restarts at volume 0. PlayPayingOutSound turns it up during
			// free-spin payouts.
			this.payoutMusic.Loop(this.pSample_KISS_FS_BANGUP, this.pSample_Kiss_Bangup_Stop4, 500f);
			this.payoutMusic.SetVolume(0);
		}
		public override void PlayStinger()
		{
			// The stinger is the first bang-up end sample.
			this.pSample_Kiss_Bangup_Stop.Play();
		}
		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return this.pSample_KISS_EQ;
		}
	}
}
