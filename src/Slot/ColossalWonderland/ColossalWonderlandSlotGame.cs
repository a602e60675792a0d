/*
 * Implements a ten-reel colossal slot game. Reels 0-4 are the main reels with four visible rows,
 * and reels 5-9 are the colossal reels with twelve. Symbol ids come in four blocks of 35: base,
 * colossal, free-spin and colossal free-spin. The texture, tile-map and sprite initialisers read
 * jsonData, so they depend on the InitAssetBundles coroutine having loaded it first. During a
 * spin, HandleReelLandedEvent counts landed bonus reels into m_nBonusTriggerSoundsPlayed;
 * AddPrePayBonusRoundsToQueue, GetForDragFreeSpinsWon and InitBonus read that counter to trigger,
 * size or retrigger free spins. UpdateFreeSpinsTriggeredState steps m_eSubGameState through the
 * entry transition, and m_bDoingFreeSpins switches the wild and bonus getters to the free-spin ids
 * until TransitionOutOfFreeSpins and UpdateTransitionOutOfFreeSpinMode lead back out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.ColossalWonderland
{
	/// <summary>
	/// Game-specific layer over TORVOVANColossalReelsSlotGame that overrides its init, spin, render
	/// and bonus hooks. Every reel index used here runs 0-9, with 0-4 treated as main reels and 5-9
	/// as colossal reels. A colossal reel index r maps to column r - 5 of the shrinking-wild grid.
	/// </summary>
	public class ColossalWonderlandSlotGame : TORVOVANColossalReelsSlotGame
	{
		/// <summary>
		/// Asset bundle opened in InitAssetBundles and unloaded at the end of that coroutine.
		/// FlushAllTextures later calls Flush on it, so it must have been created before
		/// FlushAllTextures runs.
		/// </summary>
		protected PhantomAssetBundle bundle;

		/// <summary>
		/// Each id block repeats one layout at a stride of 35: girls at offsets 0-7, wolves 8-15,
		/// axeman through diamond 16-23, wild 24, bonus top 25, bonus bottom 26 and clusters 27-34.
		/// For example, CW_SYMBOL_FS_WILD = 70 + 24 = 94 and CW_SYMBOL_COL_FS_BONUS_TOP = 105 + 25
		/// = 130. Only ids referred to by name get a constant here; the enum below lists every
		/// slot.
		/// </summary>
		protected const int CW_SYMBOL_GIRL_A = 0;
		protected const int CW_SYMBOL_GIRL_B = 1;
		protected const int CW_SYMBOL_GIRL_C = 2;
		protected const int CW_SYMBOL_GIRL_D = 3;
		protected const int CW_SYMBOL_WOLF_A = 8;
		protected const int CW_SYMBOL_WOLF_B = 9;
		protected const int CW_SYMBOL_WOLF_C = 10;
		protected const int CW_SYMBOL_WOLF_D = 11;
		protected const int CW_SYMBOL_AXEMAN = 16;
		protected const int CW_SYMBOL_GRANDMA = 17;
		protected const int CW_SYMBOL_BASKET = 18;
		protected const int CW_SYMBOL_FLOWERS = 19;
		protected const int CW_SYMBOL_SPADE = 20;
		protected const int CW_SYMBOL_HEART = 21;
		protected const int CW_SYMBOL_CLUB = 22;
		protected const int CW_SYMBOL_DIAMOND = 23;
		protected const int CW_SYMBOL_WILD = 24;
		protected const int CW_SYMBOL_BONUS_TOP = 25;
		protected const int CW_SYMBOL_BONUS_BOT = 26;
		protected const int CW_SYMBOL_COL_GIRL_A = 35;
		protected const int CW_SYMBOL_COL_GIRL_B = 36;
		protected const int CW_SYMBOL_COL_GIRL_C = 37;
		protected const int CW_SYMBOL_COL_GIRL_D = 38;
		protected const int CW_SYMBOL_COL_GIRL_E = 39;
		protected const int CW_SYMBOL_COL_GIRL_F = 40;
		protected const int CW_SYMBOL_COL_GIRL_G = 41;
		protected const int CW_SYMBOL_COL_GIRL_H = 42;
		protected const int CW_SYMBOL_COL_WOLF_A = 43;
		protected const int CW_SYMBOL_COL_WOLF_B = 44;
		protected const int CW_SYMBOL_COL_WOLF_C = 45;
		protected const int CW_SYMBOL_COL_WOLF_D = 46;
		protected const int CW_SYMBOL_COL_WOLF_E = 47;
		protected const int CW_SYMBOL_COL_WOLF_F = 48;
		protected const int CW_SYMBOL_COL_WOLF_G = 49;
		protected const int CW_SYMBOL_COL_WOLF_H = 50;
		protected const int CW_SYMBOL_COL_AXEMAN = 51;
		protected const int CW_SYMBOL_COL_GRANDMA = 52;
		protected const int CW_SYMBOL_COL_BASKET = 53;
		protected const int CW_SYMBOL_COL_FLOWERS = 54;
		protected const int CW_SYMBOL_COL_SPADE = 55;
		protected const int CW_SYMBOL_COL_HEART = 56;
		protected const int CW_SYMBOL_COL_CLUB = 57;
		protected const int CW_SYMBOL_COL_DIAMOND = 58;
		protected const int CW_SYMBOL_COL_WILD = 59;
		protected const int CW_SYMBOL_COL_BONUS_TOP = 60;
		protected const int CW_SYMBOL_COL_BONUS_BOT = 61;
		protected const int CW_SYMBOL_FS_GIRL_A = 70;
		protected const int CW_SYMBOL_FS_GIRL_B = 71;
		protected const int CW_SYMBOL_FS_GIRL_C = 72;
		protected const int CW_SYMBOL_FS_GIRL_D = 73;
		protected const int CW_SYMBOL_FS_WOLF_A = 78;
		protected const int CW_SYMBOL_FS_WOLF_B = 79;
		protected const int CW_SYMBOL_FS_WOLF_C = 80;
		protected const int CW_SYMBOL_FS_WOLF_D = 81;
		protected const int CW_SYMBOL_FS_AXEMAN = 86;
		protected const int CW_SYMBOL_FS_GRANDMA = 87;
		protected const int CW_SYMBOL_FS_BASKET = 88;
		protected const int CW_SYMBOL_FS_FLOWERS = 89;
		protected const int CW_SYMBOL_FS_SPADE = 90;
		protected const int CW_SYMBOL_FS_HEART = 91;
		protected const int CW_SYMBOL_FS_CLUB = 92;
		protected const int CW_SYMBOL_FS_DIAMOND = 93;
		protected const int CW_SYMBOL_FS_WILD = 94;
		protected const int CW_SYMBOL_FS_BONUS_TOP = 95;
		protected const int CW_SYMBOL_FS_BONUS_BOT = 96;
		protected const int CW_SYMBOL_COL_FS_GIRL_A = 105;
		protected const int CW_SYMBOL_COL_FS_GIRL_B = 106;
		protected const int CW_SYMBOL_COL_FS_GIRL_C = 107;
		protected const int CW_SYMBOL_COL_FS_GIRL_D = 108;
		protected const int CW_SYMBOL_COL_FS_GIRL_E = 109;
		protected const int CW_SYMBOL_COL_FS_GIRL_F = 110;
		protected const int CW_SYMBOL_COL_FS_GIRL_G = 111;
		protected const int CW_SYMBOL_COL_FS_GIRL_H = 112;
		protected const int CW_SYMBOL_COL_FS_WOLF_A = 113;
		protected const int CW_SYMBOL_COL_FS_WOLF_B = 114;
		protected const int CW_SYMBOL_COL_FS_WOLF_C = 115;
		protected const int CW_SYMBOL_COL_FS_WOLF_D = 116;
		protected const int CW_SYMBOL_COL_FS_WOLF_E = 117;
		protected const int CW_SYMBOL_COL_FS_WOLF_F = 118;
		protected const int CW_SYMBOL_COL_FS_WOLF_G = 119;
		protected const int CW_SYMBOL_COL_FS_WOLF_H = 120;
		protected const int CW_SYMBOL_COL_FS_AXEMAN = 121;
		protected const int CW_SYMBOL_COL_FS_GRANDMA = 122;
		protected const int CW_SYMBOL_COL_FS_BASKET = 123;
		protected const int CW_SYMBOL_COL_FS_FLOWERS = 124;
		protected const int CW_SYMBOL_COL_FS_SPADE = 125;
		protected const int CW_SYMBOL_COL_FS_HEART = 126;
		protected const int CW_SYMBOL_COL_FS_CLUB = 127;
		protected const int CW_SYMBOL_COL_FS_DIAMOND = 128;
		protected const int CW_SYMBOL_COL_FS_WILD = 129;
		protected const int CW_SYMBOL_COL_FS_BONUS_TOP = 130;
		protected const int CW_SYMBOL_COL_FS_BONUS_BOT = 131;

		/// <summary>
		/// Full id space of 140 symbols, one entry per slot of the four 35-wide blocks.
		/// animatingSymbols is indexed by these values, and InitMathModel stores them in the math
		/// model's image-index table.
		/// </summary>
		public enum ColossalWonderlandSymbolEnum
		{
			CW_SYMBOL_GIRL_A = 0,
			CW_SYMBOL_GIRL_B = 1,
			CW_SYMBOL_GIRL_C = 2,
			CW_SYMBOL_GIRL_D = 3,
			CW_SYMBOL_GIRL_E = 4,
			CW_SYMBOL_GIRL_F = 5,
			CW_SYMBOL_GIRL_G = 6,
			CW_SYMBOL_GIRL_H = 7,
			CW_SYMBOL_WOLF_A = 8,
			CW_SYMBOL_WOLF_B = 9,
			CW_SYMBOL_WOLF_C = 10,
			CW_SYMBOL_WOLF_D = 11,
			CW_SYMBOL_WOLF_E = 12,
			CW_SYMBOL_WOLF_F = 13,
			CW_SYMBOL_WOLF_G = 14,
			CW_SYMBOL_WOLF_H = 15,
			CW_SYMBOL_AXEMAN = 16,
			CW_SYMBOL_GRANDMA = 17,
			CW_SYMBOL_BASKET = 18,
			CW_SYMBOL_FLOWERS = 19,
			CW_SYMBOL_SPADE = 20,
			CW_SYMBOL_HEART = 21,
			CW_SYMBOL_CLUB = 22,
			CW_SYMBOL_DIAMOND = 23,
			CW_SYMBOL_WILD = 24,
			CW_SYMBOL_BONUS_TOP = 25,
			CW_SYMBOL_BONUS_BOT = 26,
			CW_SYMBOL_CLUSTER_A = 27,
			CW_SYMBOL_CLUSTER_B = 28,
			CW_SYMBOL_CLUSTER_C = 29,
			CW_SYMBOL_CLUSTER_D = 30,
			CW_SYMBOL_CLUSTER_E = 31,
			CW_SYMBOL_CLUSTER_F = 32,
			FD_SYMBOL_CLUSTER_G = 33,
			CW_SYMBOL_CLUSTER_H = 34,
			CW_SYMBOL_COL_GIRL_A = 35,
			CW_SYMBOL_COL_GIRL_B = 36,
			CW_SYMBOL_COL_GIRL_C = 37,
			CW_SYMBOL_COL_GIRL_D = 38,
			CW_SYMBOL_COL_GIRL_E = 39,
			CW_SYMBOL_COL_GIRL_F = 40,
			CW_SYMBOL_COL_GIRL_G = 41,
			CW_SYMBOL_COL_GIRL_H = 42,
			CW_SYMBOL_COL_WOLF_A = 43,
			CW_SYMBOL_COL_WOLF_B = 44,
			CW_SYMBOL_COL_WOLF_C = 45,
			CW_SYMBOL_COL_WOLF_D = 46,
			CW_SYMBOL_COL_WOLF_E = 47,
			CW_SYMBOL_COL_WOLF_F = 48,
			CW_SYMBOL_COL_WOLF_G = 49,
			CW_SYMBOL_COL_WOLF_H = 50,
			CW_SYMBOL_COL_AXEMAN = 51,
			CW_SYMBOL_COL_GRANDMA = 52,
			CW_SYMBOL_COL_BASKET = 53,
			CW_SYMBOL_COL_FLOWERS = 54,
			CW_SYMBOL_COL_SPADE = 55,
			CW_SYMBOL_COL_HEART = 56,
			CW_SYMBOL_COL_CLUB = 57,
			CW_SYMBOL_COL_DIAMOND = 58,
			CW_SYMBOL_COL_WILD = 59,
			CW_SYMBOL_COL_BONUS_TOP = 60,
			CW_SYMBOL_COL_BONUS_BOT = 61,
			CW_SYMBOL_COL_CLUSTER_A = 62,
			CW_SYMBOL_COL_CLUSTER_B = 63,
			CW_SYMBOL_COL_CLUSTER_C = 64,
			CW_SYMBOL_COL_CLUSTER_D = 65,
			CW_SYMBOL_COL_CLUSTER_E = 66,
			CW_SYMBOL_COL_CLUSTER_F = 67,
			CW_SYMBOL_COL_CLUSTER_G = 68,
			CW_SYMBOL_COL_CLUSTER_H = 69,
			CW_SYMBOL_FS_GIRL_A = 70,
			CW_SYMBOL_FS_GIRL_B = 71,
			CW_SYMBOL_FS_GIRL_C = 72,
			CW_SYMBOL_FS_GIRL_D = 73,
			CW_SYMBOL_FS_GIRL_E = 74,
			CW_SYMBOL_FS_GIRL_F = 75,
			CW_SYMBOL_FS_GIRL_G = 76,
			CW_SYMBOL_FS_GIRL_H = 77,
			CW_SYMBOL_FS_WOLF_A = 78,
			CW_SYMBOL_FS_WOLF_B = 79,
			CW_SYMBOL_FS_WOLF_C = 80,
			CW_SYMBOL_FS_WOLF_D = 81,
			CW_SYMBOL_FS_WOLF_E = 82,
			CW_SYMBOL_FS_WOLF_F = 83,
			CW_SYMBOL_FS_WOLF_G = 84,
			CW_SYMBOL_FS_WOLF_H = 85,
			CW_SYMBOL_FS_AXEMAN = 86,
			CW_SYMBOL_FS_GRANDMA = 87,
			CW_SYMBOL_FS_BASKET = 88,
			CW_SYMBOL_FS_FLOWERS = 89,
			CW_SYMBOL_FS_SPADE = 90,
			CW_SYMBOL_FS_HEART = 91,
			CW_SYMBOL_FS_CLUB = 92,
			CW_SYMBOL_FS_DIAMOND = 93,
			CW_SYMBOL_FS_WILD = 94,
			CW_SYMBOL_FS_BONUS_TOP = 95,
			CW_SYMBOL_FS_BONUS_BOT = 96,
			CW_SYMBOL_FS_CLUSTER_A = 97,
			CW_SYMBOL_FS_CLUSTER_B = 98,
			CW_SYMBOL_FS_CLUSTER_C = 99,
			CW_SYMBOL_FS_CLUSTER_D = 100,
			CW_SYMBOL_FS_CLUSTER_E = 101,
			CW_SYMBOL_FS_CLUSTER_F = 102,
			CW_SYMBOL_FS_CLUSTER_G = 103,
			CW_SYMBOL_FS_CLUSTER_H = 104,
			CW_SYMBOL_COL_FS_GIRL_A = 105,
			CW_SYMBOL_COL_FS_GIRL_B = 106,
			CW_SYMBOL_COL_FS_GIRL_C = 107,
			CW_SYMBOL_COL_FS_GIRL_D = 108,
			CW_SYMBOL_COL_FS_GIRL_E = 109,
			CW_SYMBOL_COL_FS_GIRL_F = 110,
			CW_SYMBOL_COL_FS_GIRL_G = 111,
			CW_SYMBOL_COL_FS_GIRL_H = 112,
			CW_SYMBOL_COL_FS_WOLF_A = 113,
			CW_SYMBOL_COL_FS_WOLF_B = 114,
			CW_SYMBOL_COL_FS_WOLF_C = 115,
			CW_SYMBOL_COL_FS_WOLF_D = 116,
			CW_SYMBOL_COL_FS_WOLF_E = 117,
			CW_SYMBOL_COL_FS_WOLF_F = 118,
			CW_SYMBOL_COL_FS_WOLF_G = 119,
			CW_SYMBOL_COL_FS_WOLF_H = 120,
			CW_SYMBOL_COL_FS_AXEMAN = 121,
			CW_SYMBOL_COL_FS_GRANDMA = 122,
			CW_SYMBOL_COL_FS_BASKET = 123,
			CW_SYMBOL_COL_FS_FLOWERS = 124,
			CW_SYMBOL_COL_FS_SPADE = 125,
			CW_SYMBOL_COL_FS_HEART = 126,
			CW_SYMBOL_COL_FS_CLUB = 127,
			CW_SYMBOL_COL_FS_DIAMOND = 128,
			CW_SYMBOL_COL_FS_WILD = 129,
			CW_SYMBOL_COL_FS_BONUS_TOP = 130,
			CW_SYMBOL_COL_FS_BONUS_BOT = 131,
			CW_SYMBOL_COL_FS_CLUSTER_A = 132,
			CW_SYMBOL_COL_FS_CLUSTER_B = 133,
			CW_SYMBOL_COL_FS_CLUSTER_C = 134,
			CW_SYMBOL_COL_FS_CLUSTER_D = 135,
			CW_SYMBOL_COL_FS_CLUSTER_E = 136,
			CW_SYMBOL_COL_FS_CLUSTER_F = 137,
			CW_SYMBOL_COL_FS_CLUSTER_G = 138,
			CW_SYMBOL_COL_FS_CLUSTER_H = 139,
			/// <summary>
			/// COUNT is 4 x 35. FD_SYMBOL_COUNT, animatingSymbolCount and GetSymbolCount all derive
			/// from it, so adding ids means raising it and filling the new animatingSymbols slots.
			/// </summary>
			COUNT = 140,
		}

		protected const int FD_SYMBOL_COUNT = (int)ColossalWonderlandSymbolEnum.COUNT;

		protected const int animatedSymbolTilemapCount = 1;

		/// <summary>
		/// Declares no members of its own. Because it is abstract with a protected constructor, it
		/// can only be built through a subclass of the colossal math class.
		/// </summary>
		public abstract class ColossalWonderlandMathClass : TORVOVANColossalReelsSlotGame.ColossalMathClass
		{
			protected ColossalWonderlandMathClass()
			{
			}
		}

		/// <summary>
		/// Sub-states of the free-spin entry, kept in m_eSubGameState.
		/// UpdateFreeSpinsTriggeredState moves WaitingForEndBonusHighlight -&gt; TransitionReels
		/// -&gt; FadingOutWhiteFlash -&gt; WaitForClickToStartFreeSpins -&gt; END_Transition -&gt;
		/// Initial. RenderReelPlateLayer reads the same value to decide when the free-spin reel
		/// plate appears.
		/// </summary>
		public enum ColossalWonderlandTransitionStates
		{
			FD_Initial = 0,
			FD_WaitingForEndBonusHighlight,
			FD_PopFreeSpinsEarned,
			FD_FadingInWhiteFlash,
			FD_TransitionReels,
			FD_FadingOutWhiteFlash,
			FD_WaitForClickToStartFreeSpins,
			FD_END_Transition,
			COUNT
		}

		/// <summary>
		/// Stored as an int, so every comparison casts the enum. InitFreeSpinsTriggered sets it to
		/// WaitingForEndBonusHighlight, and the END_Transition step returns it to FD_Initial (0),
		/// the value InitPreAssetVariables starts with.
		/// </summary>
		protected int m_eSubGameState;

		/// <summary>
		/// Bonus ids placed in BonusInformation.iUniqueID and compared with GetCurrentBonusID().
		/// CW_MY_BONUS_FS is queued when bonus symbols reach three reels in the base game,
		/// CW_MY_RETRIG when they do so during free spins, and CW_MY_TRANS_OUT after the last free
		/// spin. RenderBonusRound, InitBonus and UpdateBonus branch on these ids.
		/// </summary>
		public const int CW_MY_BONUS_FS = 0;
		public const int CW_MY_ON_REELS = 1;
		public const int CW_MY_TRANS_IN = 2;
		public const int CW_MY_TRANS_OUT = 3;
		public const int CW_MY_RETRIG = 4;

		protected Texture2D texture2DSymbols;
		protected Texture2D t2d_Symbols_Oversized;

		protected Texture2D t2d_Symbols_FS;
		protected Texture2D t2d_Symbols_FS_Oversized;

		protected Texture2D t2d_SymbolAnims;
		protected Texture2D t2d_WildTransfer;

		protected Texture2D t2d_SmallSymbols;
		protected Texture2D t2d_SmallSymbols_Oversized;

		protected Texture2D t2d_SmallSymbols_FS;
		protected Texture2D t2d_SmallSymbols_FS_Oversized;
		protected Texture2D t2d_SymbolAnims_Small;

		protected Texture2D t2d_TallyAndBonus;
		protected Texture2D t2d_InfoTextsOverlays;
		protected Texture2D t2d_TallyFont;

		protected Texture2D[] texture2DTransitionAnimation;
		protected Texture2D[] texture2DInfoTexts;

		/// <summary>
		/// Version number handed to PhantomAssetBundle.Init together with the bundle file name.
		/// </summary>
		protected static int ColossalWonderlandSlotGameBundleVersion = 1;

		protected PhantomTexture pTexture_Infotext_01;
		protected PhantomTexture pTexture_Infotext_02;
		protected PhantomTexture pTexture_Logo;

		protected PhantomTexture pTexture_5X;
		protected PhantomTexture pTexture_BonusIntro;
		protected PhantomTexture pTexture_TallyBox;
		protected PhantomTexture pTexture_TransitionText;
		protected PhantomTexture pTexture_CreditsWon;
		protected PhantomTexture pTexture_BonusReelsInPlay;

		protected PhantomTileMap tileMap_WildAnimation;
		protected PhantomTileMap tileMap_MainBonusAnimation;
		protected PhantomTileMap tileMap_ColBonusAnimation;
		protected PhantomTileMap tileMapColossalWildAnimation;
		protected PhantomTileMap tileMapFSSymbols;
		protected PhantomTileMap tileMapFSColossalSymbols;
		protected PhantomTileMap tileMap_Main_Bonus;
		protected PhantomTileMap tileMap_Col_Bonus;
		protected PhantomTileMap tileMap_FlameTransition;

		protected PhantomFont pFont_TallyFont;

		protected PhantomSprite pSprite_TransitionDummy;
		protected PhantomSprite pSprite_BonusIntro;
		protected PhantomSprite pSprite_TallyBox;
		protected PhantomSprite pSprite_FSInfoText;
		protected PhantomSprite pSprite_TextBonusIntro_FS;
		protected PhantomSprite pSprite_TextTally;
		protected PhantomSprite pSprite_ForDragDummySprite;
		protected PhantomSprite pSprite_FreeSpinsAwarded;
		protected PhantomSprite pSprite_TextFSAwarded;
		protected PhantomSprite pSprite_MoreFreeSpins;
		protected PhantomSprite pSprite_TransitionSheet;
		protected PhantomSprite pSprite_CreditsWon;
		protected PhantomSprite pSprite_BonusReelsInPlay;

		/// <summary>
		/// Landing-animation sprites indexed [reel 0-9, row 0-12]; the 5*2 dimension covers all ten
		/// reels. RenderSymbolOverlayLayer draws rows 1-4 of reels 0-4 from the main array and rows
		/// 1-12 of every reel from the colossal array.
		/// </summary>
		protected PhantomSprite[,] pSprite_Main_BonusLandingAnim = new PhantomSprite[5*2,13];
		protected PhantomSprite[,] pSprite_Col_BonusLandingAnim = new PhantomSprite[5*2,13];

		//LitlRed Sounds
		protected PhantomSample pSample_BonusTransfer;
		protected PhantomSample pSample_BonusTrigger1;
		protected PhantomSample pSample_BonusTrigger2;
		protected PhantomSample pSample_BonusTrigger3;
		protected PhantomSample pSample_HEATSHIELD_END;
		protected PhantomSample pSample_ColossalWonderland_BangupEnd;
		protected PhantomSample pSample_ColossalWonderlandBangups;
		protected PhantomSample pSample_ColossalWonderlandBonusEnd;
		protected PhantomSample pSample_ColossalWonderlandBonusOpen;
		protected PhantomSample pSample_Little_Red_Intro;
		protected PhantomSample pSample_Little_Red_Locking_Wild;
		protected PhantomSample pSample_Little_Red_Music;
		protected PhantomSample pSample_maxbet;

		/// <summary>
		/// Trigger sounds indexed by the running count of reels whose bonus symbol has landed.
		/// InitAssetBundles fills all ten slots, and HandleReelLandedEvent plays the entry for the
		/// count it has just reached.
		/// </summary>
		protected PhantomSample[] pSample_BonusTrigArray = new PhantomSample [5*2];

		//Sprites for dragging wild sequence
		protected PhantomSprite[] pSprite_ReelCoverDown = new PhantomSprite [5];
		/// <summary>
		/// One cover per main reel. The Down cover plays when row 1 of that reel holds a wild and
		/// the Up cover otherwise. The Timer sprite carries only a 700 ms dummy action whose
		/// completion lets UpdateGameOverlayLayer turn the reel wild.
		/// </summary>
		protected PhantomSprite[] pSprite_ReelCoverUp = new PhantomSprite [5];
		protected PhantomSprite[] pSprite_ReelCoverTimer = new PhantomSprite [5];

		//Needed for transition
		protected PhantomTileMap pTilemap_ReelCoverDown;

		//Shrinking wild animations
		protected PhantomTileMap pShrinkingWildTileMap;
		/// <summary>
		/// Per-cell tile maps for the colossal reels, indexed [colossal reel 0-4, row 0-11]. Cell
		/// [i, j] belongs to slot reel i + 5, row j + 1, and InitPostAssetVariables wraps each pair
		/// into one shrinkingWilds entry.
		/// </summary>
		protected PhantomTileMap [,] pShrinkingWildAnimTileMaps = new  PhantomTileMap[5,12];
		protected PhantomTileMap tileMapWildTransfer;
		protected AnimatingTileMap [,] pShrinkingWildTransferAnimTileMaps = new  AnimatingTileMap[5,12];

		/// <summary>
		/// Counts landed reels carrying any of the eight bonus ids this spin. HandleReelLandedEvent
		/// increments it and uses it to gate reels 7 and 9 and to start anticipation;
		/// ResetSpinBasedVariables sets it back to zero.
		/// </summary>
		protected int bonusSymbolsLanded = 0;
		protected bool bReelPlateSwitch = false;

		/// <summary>
		/// One flag per main reel. HandleReelLandedEvent sets it when a free-spin wild fill is
		/// queued, and UpdateGameOverlayLayer clears it once the reel's timer finishes and rows 1-4
		/// are rewritten as wilds.
		/// </summary>
		protected bool [] bNeedToChangeSymbols = new bool [5];

		/// <summary>
		/// Milliseconds before transferring symbols start. HandleReelLandedEvent writes it through
		/// SetDelayTimeForTransferingSymbols and reads it back, adding 500, as the delay for every
		/// shrinking wild.
		/// </summary>
		protected float timeToDelayTransferingSymbols = 0f;

		/// <summary>
		/// Screen points for the landing animations, one per reel. RenderSymbolOverlayLayer
		/// recomputes them every frame from the symbol rows and the reel's scroll offset.
		/// </summary>
		protected PhantomPoint [] pPoint_Main_BonusLandingPositions = new PhantomPoint [5*2];
		protected PhantomPoint [] pPoint_Col_BonusLandingPositions = new PhantomPoint [5*2];

		/// <summary>
		/// Clip rectangles for the two reel areas, in screen fractions, set in
		/// InitPreAssetVariables. They are applied while drawing the landing animations so those
		/// animations stay inside their reel window.
		/// </summary>
		protected PhantomRect pRect_MainReels;
		protected PhantomRect pRect_ColReels;

		//One-time call for wild animations
		protected bool bAnimateSymbolsOncePerSpin = true;

		//Full reel wild animations (small wilds only)
		protected bool [] bFullReelWild;

		/// <summary>
		/// Sprite-sheet data parsed from the bundle's textures in InitAssetBundles.
		/// InitPhantomTextures and InitPhantomTileMaps look up every named image in it, so they can
		/// only run after that coroutine has reached jsonData.Load.
		/// </summary>
		private PhantomJSONData jsonData;

		#region PreAssetVariables

		public ColossalWonderlandSlotGame()
			: base()
		{
		}

		/// <summary>
		/// Only CW_MY_BONUS_FS has a display name; any other id, including the retrigger and
		/// transition ids, yields an empty string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			switch(iUniqueID)
			{
			case CW_MY_BONUS_FS:
				return "Free Spins";
			default:
				break;
			}
			return string.Empty;
		}

		/// <summary>
		/// m_eSlotType is set before base.Awake runs, so anything the base reads from it during
		/// Awake already sees the colossal-reels value. Every SlotUtilityFunctions call in this
		/// class passes the same value.
		/// </summary>
		public override void Awake()
		{
			m_eSlotType = SlotTypes.TORVOVAN_COLOSSAL_REELS;
			base.Awake();
		}

		public override void Start()
		{
			base.Start();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
		}

		/// <summary>
		/// Sets the counts and per-symbol drawing flags that later init steps rely on. The 7
		/// paychart pages match the seven Page images loaded in InitPhantomTextures, and the 3 info
		/// images match the three textures added to m_pInfoTextures.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			
			animatingSymbolCount = FD_SYMBOL_COUNT;
			m_iNumberOfPaycharts = 7;

			// 100 paylines, all of them bet. DoesAWinningPaylineTouchSymbolSpot maps payline
			// indices divisible by 4 to the main reels and the rest to the colossal reels.
			// PlayPayingOutSound compares the bet against 100 times the maximum bet per line.
			m_iPaylinesBetCount = 100L;
			m_iNumberOfPaylines = 100;
			m_iNumberOfReels = 5;

			m_iNumOfInfoImages = 3;

			// One flag per main reel, cleared each spin and set when a main reel lands fully wild.
			// HandleReelLandedEvent uses these flags to anticipate the next reel once two such
			// reels exist.
			bFullReelWild = new bool[5];


			//Info points are set up here

			for(int i = 0; i < m_iNumOfInfoImages; ++i)
				m_pInfoPoints.Add(new PhantomPoint(.34882814f, .11597222f));

			// Tells the math model whether the free-spin reels are in force.
			// ResetSpinBasedVariables repeats this every spin so the model follows
			// m_bDoingFreeSpins.
			mathModel.SetRevealSymbol(m_bDoingFreeSpins);

			// Fractions of a 1280x720 screen. The main rect is at x 170, y 172 px and measures 545
			// x 283 px; the colossal rect is at x 738, y 31 px and measures 370 x 563 px.
			pRect_MainReels = new PhantomRect(0.1328125f, 0.23888889f, 0.42578125f, 0.39305556f);
			pRect_ColReels = new PhantomRect(0.5765625f, 0.043055557f, 0.2890625f, 0.78194445f);

			// The first and last members of each girl group are drawn from the oversized tile
			// maps. idxTileOversizedSymbols picks tile 0 (H1_1 / SmallH1_1) or tile 1 (H1_4 /
			// SmallH1_8). The offsets shift the art by one pixel of a 720-pixel-high screen, in
			// opposite directions for the two ends. Their animatingSymbols entries are left empty
			// to match.
			bSymbolIsOversized[CW_SYMBOL_GIRL_A] = true;
			idxTileOversizedSymbols[CW_SYMBOL_GIRL_A] = 0;
			fOversizedSymbolYOffsets[CW_SYMBOL_GIRL_A] = 1f/720f;

			bSymbolIsOversized[CW_SYMBOL_GIRL_D] = true;
			idxTileOversizedSymbols[CW_SYMBOL_GIRL_D] = 1;
			fOversizedSymbolYOffsets[CW_SYMBOL_GIRL_D] = -1f/720f;

			bSymbolIsOversized[CW_SYMBOL_FS_GIRL_A] = true;
			idxTileOversizedSymbols[CW_SYMBOL_FS_GIRL_A] = 0;
			fOversizedSymbolYOffsets[CW_SYMBOL_FS_GIRL_A] = 1f/720f;

			bSymbolIsOversized[CW_SYMBOL_FS_GIRL_D] = true;
			idxTileOversizedSymbols[CW_SYMBOL_FS_GIRL_D] = 1;
			fOversizedSymbolYOffsets[CW_SYMBOL_FS_GIRL_D] = -1f/720f;

			bSymbolIsOversized[CW_SYMBOL_COL_GIRL_A] = true;
			idxTileOversizedSymbols[CW_SYMBOL_COL_GIRL_A] = 0;
			fOversizedSymbolYOffsets[CW_SYMBOL_COL_GIRL_A] = 1f/720f;

			bSymbolIsOversized[CW_SYMBOL_COL_GIRL_H] = true;
			idxTileOversizedSymbols[CW_SYMBOL_COL_GIRL_H] = 1;
			fOversizedSymbolYOffsets[CW_SYMBOL_COL_GIRL_H] = -1f/720f;

			bSymbolIsOversized[CW_SYMBOL_COL_FS_GIRL_A] = true;
			idxTileOversizedSymbols[CW_SYMBOL_COL_FS_GIRL_A] = 0;
			fOversizedSymbolYOffsets[CW_SYMBOL_COL_FS_GIRL_A] = 1f/720f;

			bSymbolIsOversized[CW_SYMBOL_COL_FS_GIRL_H] = true;
			idxTileOversizedSymbols[CW_SYMBOL_COL_FS_GIRL_H] = 1;
			fOversizedSymbolYOffsets[CW_SYMBOL_COL_FS_GIRL_H] = -1f/720f;

			// Bonus bottoms in all four blocks use oversized tile 2 with no offset, which is why
			// their animatingSymbols entries pass a null tile map.
			bSymbolIsOversized[CW_SYMBOL_BONUS_BOT] = true;
			idxTileOversizedSymbols[CW_SYMBOL_BONUS_BOT] = 2;
			fOversizedSymbolYOffsets[CW_SYMBOL_BONUS_BOT] = 0f;

			bSymbolIsOversized[CW_SYMBOL_FS_BONUS_BOT] = true;
			idxTileOversizedSymbols[CW_SYMBOL_FS_BONUS_BOT] = 2;
			fOversizedSymbolYOffsets[CW_SYMBOL_FS_BONUS_BOT] = 0f;

			bSymbolIsOversized[CW_SYMBOL_COL_BONUS_BOT] = true;
			idxTileOversizedSymbols[CW_SYMBOL_COL_BONUS_BOT] = 2;
			fOversizedSymbolYOffsets[CW_SYMBOL_COL_BONUS_BOT] = 0f;

			bSymbolIsOversized[CW_SYMBOL_COL_FS_BONUS_BOT] = true;
			idxTileOversizedSymbols[CW_SYMBOL_COL_FS_BONUS_BOT] = 2;
			fOversizedSymbolYOffsets[CW_SYMBOL_COL_FS_BONUS_BOT] = 0f;

			
			m_eSubGameState = 0;
		}

		#endregion

		#region InitAssets

		/// <summary>
		/// Registers the InitAssetBundles coroutine on the init queue after the base has registered
		/// its own loaders.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			InitCoroutineQueue.Add(InitAssetBundles(), 40);
		}

		/// <summary>
		/// Coroutine that loads everything from the bundle, one item per frame. It waits until the
		/// bundle is ready, loads the seventeen atlas textures, builds jsonData from them, creates
		/// both reel plates and the tally font, loads thirteen samples, fills the trigger-sound
		/// table, unloads the bundle and reports completion. Each Increment followed by yield
		/// return null advances the queue's progress and gives control back for one frame.
		/// </summary>
		private IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();
			bundle.Init("ColossalWonderland.unity3d", ColossalWonderlandSlotGameBundleVersion, string.Empty);
			while(!bundle.ReadyForLoad())
				yield return null;

			string[] jsonFilenameArray =
			{
			"Wonderland_NonAlphaAssets1",
			"Wonderland_NonAlphaAssets2",
			"Wonderland_NonAlphaAssets3",
			"Wonderland_NonAlphaAssets4",
			"Wonderland_NonAlphaAssets5",
			"Wonderland_NonAlphaAssets6",
			"Wonderland_NonAlphaAssets7",
			"Wonderland_AlphaAssets1",
			"Wonderland_AlphaAssets2",
			"Wonderland_AlphaAssets3",
			"Wonderland_AlphaAssets4",
			"Wonderland_AlphaAssets5",
			"Wonderland_AlphaAssets6",
			"Wonderland_AlphaAssets7",
			"Wonderland_InfoTextAndTransfer1",
			"Wonderland_InfoTextAndTransfer2",
			"Font1"
			};

			// textureArray stays parallel to jsonFilenameArray, so jsonData.Load can pair each
			// name with its texture by position. Reordering one array without the other would
			// mismatch them.
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
			for(int looper = 0; looper < jsonFilenameArray.Length; looper++)
			{
				textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper], string.Empty);
				InitCoroutineQueue.Increment();
				yield return null;
			}

			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
			InitCoroutineQueue.Increment();
			yield return null;

			PhantomPoint reelPlateSize = new PhantomPoint();
			reelPlateSize.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
			reelPlateSize.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);

			// The base and free-spin plates are built with identical scale and rectangle
			// arguments, so RenderReelPlateLayer can draw or cross-fade one over the other at the
			// same spot.
			reelPlateDrawable = new PhantomTexture(bundle.Load<Texture2D>("BaseReelPlate", string.Empty),
													0.75f,
													5f / 6f,
													new PhantomRect(
														0, 0,
														15f / 16f, 9.375f / 16f));

			freeSpinReelPlateDrawable = new PhantomTexture(bundle.Load<Texture2D>("FSReelPlate", string.Empty),
															0.75f,
															5f / 6f,
															new PhantomRect(
																0, 0,
																15f / 16f, 9.375f / 16f));

			// Font1 is loaded again here as the tally font's texture; it is also the last name in
			// the atlas list above.
			t2d_TallyFont = bundle.Load<Texture2D>("Font1", string.Empty);
			InitCoroutineQueue.Increment();
			yield return null;

			// Builds the font whose glyphs carry the CreditsWonNumbers_ prefix.
			// pSprite_TextBonusIntro_FS, pSprite_TextTally and the reel-cover timer sprites are
			// all created with it.
			pFont_TallyFont = new PhantomFont(bundle, "Font1", string.Empty, "CreditsWonNumbers_", t2d_TallyFont, 1280, 720);
			InitCoroutineQueue.Increment();
			yield return null;

			//SAMPLE LOADING

			pSample_BonusTransfer = new PhantomSample();
			pSample_BonusTrigger1 = new PhantomSample();
			pSample_BonusTrigger2 = new PhantomSample();
			pSample_BonusTrigger3 = new PhantomSample();
			pSample_HEATSHIELD_END = new PhantomSample();
			pSample_ColossalWonderland_BangupEnd = new PhantomSample();
			pSample_ColossalWonderlandBangups = new PhantomSample();
			pSample_ColossalWonderlandBonusEnd = new PhantomSample();
			pSample_ColossalWonderlandBonusOpen = new PhantomSample();
			pSample_Little_Red_Intro = new PhantomSample();
			pSample_Little_Red_Locking_Wild = new PhantomSample();
			pSample_Little_Red_Music = new PhantomSample();
			pSample_maxbet = new PhantomSample();

			// Each sample is loaded in its own frame, and the progress counter is bumped after
			// every load.
			pSample_BonusTransfer.LoadSound(bundle, "BonusTransfer");
			InitCoroutineQueue.Increment();
			yield return null;
			pSample_BonusTrigger1.LoadSound(bundle, "BonusTrigger1");
			InitCoroutineQueue.Increment();
			yield return null;
			pSample_BonusTrigger2.LoadSound(bundle, "BonusTrigger2");
			InitCoroutineQueue.Increment();
			yield return null;
			pSample_BonusTrigger3.LoadSound(bundle, "BonusTrigger3");
			InitCoroutineQueue.Increment();
			yield return null;
			pSample_HEATSHIELD_END.LoadSound(bundle, "HEATSHIELD_END");
			InitCoroutineQueue.Increment();
			yield return null;
			pSample_ColossalWonderland_BangupEnd.LoadSound(bundle, "LilRed_BangupEnd");
			InitCoroutineQueue.Increment();
			yield return null;
			pSample_ColossalWonderlandBangups.LoadSound(bundle, "LilRedBangups");
			InitCoroutineQueue.Increment();
			yield return null;
			pSample_ColossalWonderlandBonusEnd.LoadSound(bundle, "LilRedBonusEnd");
			InitCoroutineQueue.Increment();
			yield return null;
			pSample_ColossalWonderlandBonusOpen.LoadSound(bundle, "LilRedBonusOpen");
			InitCoroutineQueue.Increment();
			yield return null;
			pSample_Little_Red_Intro.LoadSound(bundle, "Little_Red_Intro");
			InitCoroutineQueue.Increment();
			yield return null;
			pSample_Little_Red_Locking_Wild.LoadSound(bundle, "Little_Red_Locking_Wild");
			InitCoroutineQueue.Increment();
			yield return null;
			pSample_Little_Red_Music.LoadSound(bundle, "Little_Red_Music");
			InitCoroutineQueue.Increment();
			yield return null;
			pSample_maxbet.LoadSound(bundle, "maxbet");
			InitCoroutineQueue.Increment();
			yield return null;

			// CW_SYMBOL_WOLF_C is 10, so this fills all ten slots: 0 and 1 get BonusTrigger1, 2
			// gets BonusTrigger2, and 3-9 get BonusTrigger3. HandleReelLandedEvent increments the
			// count before indexing, so the first landed bonus reel plays slot 1, the second slot
			// 2, and every later one slot 3 or above.
			for(int i = 0; i < CW_SYMBOL_WOLF_C; ++i)
			{
				pSample_BonusTrigArray[i] = pSample_BonusTrigger1;
				if(i == 2)
					pSample_BonusTrigArray[i] = pSample_BonusTrigger2;
				else if(i > 2)
					pSample_BonusTrigArray[i] = pSample_BonusTrigger3;
			}

			// Every asset this class takes from the bundle has been loaded by this point, so the
			// bundle is unloaded before the coroutine signals the end.
			bundle.Unload();

			InitCoroutineQueue.EndInitCoroutine();
		}

		/// <summary>
		/// Builds the flat textures from jsonData at a 1280x720 reference size. The seven Page
		/// images back m_iCurrentPaychartIndex 0-6 in RenderPaycharts.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			paychartDrawRect = new PhantomRect(0.125f, 0.0625f, 0.7500f, 0.8333333f);

			int screenWidth = 1280;
			int screenHeight = 720;

			payglass1Drawable = new PhantomTexture(jsonData, "Page1", screenWidth, screenHeight);
			payglass2Drawable = new PhantomTexture(jsonData, "Page2", screenWidth, screenHeight);
			payglass3Drawable = new PhantomTexture(jsonData, "Page3", screenWidth, screenHeight);
			payglass4Drawable = new PhantomTexture(jsonData, "Page4", screenWidth, screenHeight);
			payglass5Drawable = new PhantomTexture(jsonData, "Page5", screenWidth, screenHeight);
			payglass6Drawable = new PhantomTexture(jsonData, "Page6", screenWidth, screenHeight);
			payglass7Drawable = new PhantomTexture(jsonData, "Page7", screenWidth, screenHeight);

			pTexture_TallyBox = new PhantomTexture(jsonData, "TallyFrame", screenWidth, screenHeight);
			pTexture_Logo = new PhantomTexture(jsonData, "Logo", screenWidth, screenHeight);
			pTexture_Infotext_01 = new PhantomTexture(jsonData, "InfoText01", screenWidth, screenHeight);
			pTexture_Infotext_02 = new PhantomTexture(jsonData, "InfoText02", screenWidth, screenHeight);
			pTexture_CreditsWon = new PhantomTexture(jsonData, "CreditsWon", screenWidth, screenHeight);
			pTexture_BonusReelsInPlay = new PhantomTexture(jsonData, "BonusReelsInPlay", screenWidth, screenHeight);

			// The info rotation shows the logo first, then the two info texts. This order pairs
			// with the three identical info points added in InitPreAssetVariables.
			m_pInfoTextures.Add(pTexture_Logo);
			m_pInfoTextures.Add(pTexture_Infotext_01);
			m_pInfoTextures.Add(pTexture_Infotext_02);
		}

		/// <summary>
		/// Builds every tile map from jsonData. A tile's position in its name list is the tile
		/// index later passed to AnimatingTileMap, so these lists and InitAnimatingTileMaps must
		/// change together.
		/// </summary>
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();

			int screenWidth = 1280;
			int screenHeight = 720;
			
			// Main-reel tiles: 0-1 are girls B and C, 2-5 wolves A-D, 6-13 axeman through diamond,
			// and 14 the wild. For example, CW_SYMBOL_HEART (21) uses tile 11, "Heart".
			tileMapSymbols = new PhantomTileMap(jsonData, new string[]
												{
"H1_2", "H1_3", "H2_1", "H2_2", "H2_3", "H2_4", "H3", "M1", "M2", "M3",
"Spade", "Heart", "Club", "Diamond", "Wild" }, screenWidth, screenHeight);

			// Oversized tiles in the order idxTileOversizedSymbols expects: 0 for girl A, 1 for
			// girl D, 2 for the bonus bottom.
			tileMapOversizedSymbols = new PhantomTileMap(jsonData, new string[]
												{
"H1_1", "H1_4", "BonusBot" }, screenWidth, screenHeight);

			// Colossal tiles: 0-5 are girls B-G, 6-13 wolves A-H, 14-21 axeman through diamond,
			// and 22 the small wild. Girls A and H come from the oversized map below.
			tileMapColossalSymbols = new PhantomTileMap(jsonData, new string[]
														{
"SmallH1_2", "SmallH1_3", "SmallH1_4", "SmallH1_5", "SmallH1_6", "SmallH1_7", "SmallH2_1", "SmallH2_2", "SmallH2_3", "SmallH2_4", 
"SmallH2_5", "SmallH2_6", "SmallH2_7", "SmallH2_8", "SmallH3", "SmallM1", "SmallM2", "SmallM3", "SmallSpade", "SmallHeart", 
"SmallClub", "SmallDiamond", "SmallWild"}, screenWidth, screenHeight);

			tileMapColossalOversizedSymbols = new PhantomTileMap(jsonData, new string[]
																{
"SmallH1_1", "SmallH1_8", "SmallBonusBot"}, screenWidth, screenHeight);

			// Same 15-tile order as tileMapSymbols but with free-spin art, so the free-spin
			// entries in InitAnimatingTileMaps reuse the base tile numbers.
			tileMapFSSymbols = new PhantomTileMap(jsonData, new string[]
												{
"H1_2", "H1_3", "H2_FS_1", "H2_FS_2", "H2_FS_3", "H2_FS_4", "H3_FS", "M1_FS", "M2_FS", "M3_FS",
"Spade_FS", "Heart_FS", "Club_FS", "Diamond_FS", "Wild" }, screenWidth, screenHeight);

			// Free-spin counterpart of tileMapColossalSymbols, in the same 23-tile order.
			tileMapFSColossalSymbols = new PhantomTileMap(jsonData, new string[]
														{
"SmallH1_2", "SmallH1_3", "SmallH1_4", "SmallH1_5", "SmallH1_6", "SmallH1_7", "SmallH2_FS_1", "SmallH2_FS_2", "SmallH2_FS_3", "SmallH2_FS_4", 
"SmallH2_FS_5", "SmallH2_FS_6", "SmallH2_FS_7", "SmallH2_FS_8", "SmallH3_FS", "SmallM1_FS", "SmallM2_FS", "SmallM3_FS", "SmallSpade_FS", "SmallHeart_FS", 
"SmallClub_FS", "SmallDiamond_FS", "SmallWild"}, screenWidth, screenHeight);

			tileMap_Main_Bonus = new PhantomTileMap(jsonData, new string[]
													{
"BonusTop", "BonusBot" }, screenWidth, screenHeight);

			tileMap_Col_Bonus = new PhantomTileMap(jsonData, new string[]
													{
"SmallBonusTop", "SmallBonusBot" }, screenWidth, screenHeight);
			// Thirty-seven-frame landing animation for main-reel bonus symbols. InitPhantomSprites
			// makes one sprite per [reel, row] cell from it, and HandleReelLandedEvent plays it.
			tileMap_MainBonusAnimation = new PhantomTileMap(jsonData, new string[]
												{
"Bonus_01","Bonus_02","Bonus_03","Bonus_04","Bonus_05","Bonus_06","Bonus_07","Bonus_08","Bonus_09","Bonus_10",
"Bonus_11","Bonus_12","Bonus_13","Bonus_14","Bonus_15","Bonus_16","Bonus_17","Bonus_18","Bonus_19","Bonus_20",
"Bonus_21","Bonus_22","Bonus_23","Bonus_24","Bonus_25","Bonus_26","Bonus_27","Bonus_28","Bonus_29","Bonus_30",
"Bonus_31","Bonus_32","Bonus_33","Bonus_34","Bonus_35","Bonus_36","Bonus_37"
												}, screenWidth, screenHeight, 1.0f, 0.945f);

			tileMap_ColBonusAnimation = new PhantomTileMap(jsonData, new string[]
												{
"SmallBonus_01","SmallBonus_02","SmallBonus_03","SmallBonus_04","SmallBonus_05","SmallBonus_06","SmallBonus_07","SmallBonus_08","SmallBonus_09","SmallBonus_10",
"SmallBonus_11","SmallBonus_12","SmallBonus_13","SmallBonus_14","SmallBonus_15","SmallBonus_16","SmallBonus_17","SmallBonus_18","SmallBonus_19","SmallBonus_20",
"SmallBonus_21","SmallBonus_22","SmallBonus_23","SmallBonus_24","SmallBonus_25","SmallBonus_26","SmallBonus_27","SmallBonus_28","SmallBonus_29","SmallBonus_30",
"SmallBonus_31","SmallBonus_32","SmallBonus_33","SmallBonus_34","SmallBonus_35","SmallBonus_36","SmallBonus_37"
												}, screenWidth, screenHeight, 1.0f, 0.975f);

			// These frame sequences are looked up by name prefix rather than by an explicit list.
			tileMap_WildAnimation = new PhantomTileMap(jsonData, "Wild_", screenWidth, screenHeight);

			tileMapColossalWildAnimation = new PhantomTileMap(jsonData, "SmallWild_", screenWidth, screenHeight);
			tileMapWildTransfer = new PhantomTileMap(jsonData, "WildTransfer_", screenWidth, screenHeight);

			pShrinkingWildTileMap = new PhantomTileMap(jsonData, "SmallWild_", screenWidth, screenHeight);

			// Gives each of the 5 x 12 colossal cells its own tile map and its own wild-transfer
			// animation over the shared tileMapWildTransfer. These feed the shrinkingWilds grid
			// built in InitPostAssetVariables.
			for (int q = 0; q < 5; q++)
			{
				for (int r = 0; r < 12; r++)
				{
					pShrinkingWildAnimTileMaps[q, r] = new PhantomTileMap(jsonData, "SmallWild_", screenWidth, screenHeight);
					pShrinkingWildTransferAnimTileMaps[q, r] = new AnimatingTileMap(tileMapWildTransfer, 0, 30, 16f, false);
				}
			}

			// Two tile maps over the same Transition_ frames: one drives the full-screen
			// transition sheet, the other the ten reel-cover sprites.
			tileMap_FlameTransition = new PhantomTileMap(jsonData, "Transition_", screenWidth, screenHeight);
			pTilemap_ReelCoverDown = new PhantomTileMap (jsonData, "Transition_", screenWidth, screenHeight);
		}

		/// <summary>
		/// Fills animatingSymbols with one entry for each of the 140 ids. Entries built with a null
		/// tile map have no art of their own; they belong to the oversized symbols, to girl and
		/// wolf variants absent from the main and free-spin tile maps, or to the cluster ids. With
		/// the four loops at the end, no index is left unset.
		/// </summary>
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			animatingSymbols = new AnimatingTileMap[FD_SYMBOL_COUNT];
			animatingSymbols[0] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[1] = new AnimatingTileMap(tileMapSymbols, null,   0, 0, 0, 16f);
			animatingSymbols[2] = new AnimatingTileMap(tileMapSymbols, null,	1, 0, 0, 16f);
			animatingSymbols[3] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[4] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[5] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[6] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[7] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[8] = new AnimatingTileMap(tileMapSymbols, null,	2, 0, 0, 16f);
			animatingSymbols[9] = new AnimatingTileMap(tileMapSymbols, null,	3, 0, 0, 16f);
			animatingSymbols[CW_SYMBOL_WOLF_C] = new AnimatingTileMap(tileMapSymbols, null,	4, 0, 0, 16f);
			animatingSymbols[CW_SYMBOL_WOLF_D] = new AnimatingTileMap(tileMapSymbols, null,	5, 0, 0, 16f);
			animatingSymbols[12] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[13] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[14] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[15] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[CW_SYMBOL_AXEMAN] = new AnimatingTileMap(tileMapSymbols, null,	6, 0, 0, 16f);	//axeman
			animatingSymbols[CW_SYMBOL_GRANDMA] = new AnimatingTileMap(tileMapSymbols, null,	7, 0, 0, 16f);	//grandma
			animatingSymbols[CW_SYMBOL_BASKET] = new AnimatingTileMap(tileMapSymbols, null,	8, 0, 0, 16f);	//basket
			animatingSymbols[CW_SYMBOL_FLOWERS] = new AnimatingTileMap(tileMapSymbols, null,	9, 0, 0, 16f);	//flowers
			animatingSymbols[CW_SYMBOL_SPADE] = new AnimatingTileMap(tileMapSymbols, null, 10, 0, 0, 16f);	//Spade
			animatingSymbols[CW_SYMBOL_HEART] = new AnimatingTileMap(tileMapSymbols, null, 11, 0, 0, 16f);	//Heart
			animatingSymbols[CW_SYMBOL_CLUB] = new AnimatingTileMap(tileMapSymbols, null, 12, 0, 0, 16f);	//Club
			animatingSymbols[CW_SYMBOL_DIAMOND] = new AnimatingTileMap(tileMapSymbols, null, 13, 0, 0, 16f);	//Diamond
			// The wild is the only main-reel entry with a second tile map, the Wild_ animation;
			// the free-spin wild below reuses the same animation.
			animatingSymbols[CW_SYMBOL_WILD] = new AnimatingTileMap(tileMapSymbols, tileMap_WildAnimation, 14, 0, CW_SYMBOL_WILD, 16f, false, 0f, 0, 0);	//wild
			// The fifth argument here passes the numeric value of CW_SYMBOL_FLOWERS (19), just as
			// the wild entries pass CW_SYMBOL_WILD (24). Renumbering those constants would change
			// these calls.
			animatingSymbols[CW_SYMBOL_BONUS_TOP] = new AnimatingTileMap(tileMap_Main_Bonus, null,	0, 0, CW_SYMBOL_FLOWERS, 16f);	//bonus top
			animatingSymbols[CW_SYMBOL_BONUS_BOT] = new AnimatingTileMap(null, null,  1, 0, CW_SYMBOL_FLOWERS, 16f);	//bonus bottom, drawn from the oversized tiles

			// Colossal block: girls A and H are oversized, so their entries are empty and the 23
			// colossal tiles start at girl B.
			animatingSymbols[CW_SYMBOL_COL_GIRL_A] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[CW_SYMBOL_COL_GIRL_B] = new AnimatingTileMap(tileMapColossalSymbols, null, 0, 0, 0, 16f);	//small girl B
			animatingSymbols[CW_SYMBOL_COL_GIRL_C] = new AnimatingTileMap(tileMapColossalSymbols, null, 1, 0, 0, 16f);	//small girl C
			animatingSymbols[CW_SYMBOL_COL_GIRL_D] = new AnimatingTileMap(tileMapColossalSymbols, null, 2, 0, 0, 16f);	//small girl D
			animatingSymbols[CW_SYMBOL_COL_GIRL_E] = new AnimatingTileMap(tileMapColossalSymbols, null, 3, 0, 0, 16f);	//small girl E
			animatingSymbols[CW_SYMBOL_COL_GIRL_F] = new AnimatingTileMap(tileMapColossalSymbols, null, 4, 0, 0, 16f);	//small girl F
			animatingSymbols[CW_SYMBOL_COL_GIRL_G] = new AnimatingTileMap(tileMapColossalSymbols, null, 5, 0, 0, 16f);	//small girl G
			animatingSymbols[CW_SYMBOL_COL_GIRL_H] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//small girl H is oversized, don't use!
			animatingSymbols[CW_SYMBOL_COL_WOLF_A] = new AnimatingTileMap(tileMapColossalSymbols, null, 6, 0, 0, 16f);	//small wolf A
			animatingSymbols[CW_SYMBOL_COL_WOLF_B] = new AnimatingTileMap(tileMapColossalSymbols, null, 7, 0, 0, 16f);	//small wolf B
			animatingSymbols[CW_SYMBOL_COL_WOLF_C] = new AnimatingTileMap(tileMapColossalSymbols, null, 8, 0, 0, 16f);	//small wolf C
			animatingSymbols[CW_SYMBOL_COL_WOLF_D] = new AnimatingTileMap(tileMapColossalSymbols, null, 9, 0, 0, 16f);	//small wolf D
			animatingSymbols[CW_SYMBOL_COL_WOLF_E] = new AnimatingTileMap(tileMapColossalSymbols, null, 10, 0, 0, 16f);	//small wolf E
			animatingSymbols[CW_SYMBOL_COL_WOLF_F] = new AnimatingTileMap(tileMapColossalSymbols, null, 11, 0, 0, 16f);	//small wolf F
			animatingSymbols[CW_SYMBOL_COL_WOLF_G] = new AnimatingTileMap(tileMapColossalSymbols, null, 12, 0, 0, 16f);	//small wolf G
			animatingSymbols[CW_SYMBOL_COL_WOLF_H] = new AnimatingTileMap(tileMapColossalSymbols, null, 13, 0, 0, 16f);	//small wolf H
			animatingSymbols[CW_SYMBOL_COL_AXEMAN] = new AnimatingTileMap(tileMapColossalSymbols, null, 14, 0, 0, 16f);	//small axeman
			animatingSymbols[CW_SYMBOL_COL_GRANDMA] = new AnimatingTileMap(tileMapColossalSymbols, null, 15, 0, 0, 16f);	//small grandma
			animatingSymbols[CW_SYMBOL_COL_BASKET] = new AnimatingTileMap(tileMapColossalSymbols, null, 16, 0, 0, 16f);	//small basket
			animatingSymbols[CW_SYMBOL_COL_FLOWERS] = new AnimatingTileMap(tileMapColossalSymbols, null, 17, 0, 0, 16f);	//small flowers
			animatingSymbols[CW_SYMBOL_COL_SPADE] = new AnimatingTileMap(tileMapColossalSymbols, null, 18, 0, 0, 16f);	//small spade
			animatingSymbols[CW_SYMBOL_COL_HEART] = new AnimatingTileMap(tileMapColossalSymbols, null, 19, 0, 0, 16f);	//small heart
			animatingSymbols[CW_SYMBOL_COL_CLUB] = new AnimatingTileMap(tileMapColossalSymbols, null, 20, 0, 0, 16f);	//small club
			animatingSymbols[CW_SYMBOL_COL_DIAMOND] = new AnimatingTileMap(tileMapColossalSymbols, null, 21, 0, 0, 16f);	//small diamond
			animatingSymbols[CW_SYMBOL_COL_WILD] = new AnimatingTileMap(tileMapColossalSymbols, tileMapColossalWildAnimation, 22, 0, CW_SYMBOL_WILD, 16f, false, 0f, 0, 0);	//small wild
			animatingSymbols[CW_SYMBOL_COL_BONUS_TOP] = new AnimatingTileMap(tileMap_Col_Bonus, null, 0, 0, CW_SYMBOL_FLOWERS, 16f);	//small bonus top
			animatingSymbols[CW_SYMBOL_COL_BONUS_BOT] = new AnimatingTileMap(null, null, 1, 0, CW_SYMBOL_FLOWERS, 16f);	//small bonus bottom, drawn from the oversized tiles

			// The free-spin block mirrors the base block, reading tileMapFSSymbols at the same
			// tile numbers.
			animatingSymbols[CW_SYMBOL_FS_GIRL_A] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[CW_SYMBOL_FS_GIRL_B] = new AnimatingTileMap(tileMapFSSymbols, null, 0, 0, 0, 16f);
			animatingSymbols[CW_SYMBOL_FS_GIRL_C] = new AnimatingTileMap(tileMapFSSymbols, null, 1, 0, 0, 16f);
			animatingSymbols[CW_SYMBOL_FS_GIRL_D] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[74] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[75] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[76] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[77] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[CW_SYMBOL_FS_WOLF_A] = new AnimatingTileMap(tileMapFSSymbols, null, 2, 0, 0, 16f);
			animatingSymbols[CW_SYMBOL_FS_WOLF_B] = new AnimatingTileMap(tileMapFSSymbols, null, 3, 0, 0, 16f);
			animatingSymbols[CW_SYMBOL_FS_WOLF_C] = new AnimatingTileMap(tileMapFSSymbols, null, 4, 0, 0, 16f);
			animatingSymbols[CW_SYMBOL_FS_WOLF_D] = new AnimatingTileMap(tileMapFSSymbols, null, 5, 0, 0, 16f);
			animatingSymbols[82] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[83] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[84] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[85] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[CW_SYMBOL_FS_AXEMAN] = new AnimatingTileMap(tileMapFSSymbols, null, 6, 0, 0, 16f);	//axeman FS
			animatingSymbols[CW_SYMBOL_FS_GRANDMA] = new AnimatingTileMap(tileMapFSSymbols, null, 7, 0, 0, 16f);	//grandma FS
			animatingSymbols[CW_SYMBOL_FS_BASKET] = new AnimatingTileMap(tileMapFSSymbols, null, 8, 0, 0, 16f);	//basket FS
			animatingSymbols[CW_SYMBOL_FS_FLOWERS] = new AnimatingTileMap(tileMapFSSymbols, null, 9, 0, 0, 16f);	//flowers FS
			animatingSymbols[CW_SYMBOL_FS_SPADE] = new AnimatingTileMap(tileMapFSSymbols, null, 10, 0, 0, 16f);	//Spade FS
			animatingSymbols[CW_SYMBOL_FS_HEART] = new AnimatingTileMap(tileMapFSSymbols, null, 11, 0, 0, 16f);	//Heart FS
			animatingSymbols[CW_SYMBOL_FS_CLUB] = new AnimatingTileMap(tileMapFSSymbols, null, 12, 0, 0, 16f);	//Club FS
			animatingSymbols[CW_SYMBOL_FS_DIAMOND] = new AnimatingTileMap(tileMapFSSymbols, null, 13, 0, 0, 16f);	//Diamond FS
			animatingSymbols[CW_SYMBOL_FS_WILD] = new AnimatingTileMap(tileMapFSSymbols, tileMap_WildAnimation, 14, 0, CW_SYMBOL_WILD, 16f, false, 0f, 0, 0);	//wild FS
			animatingSymbols[CW_SYMBOL_FS_BONUS_TOP] = new AnimatingTileMap(tileMap_Main_Bonus, null,	0, 0, CW_SYMBOL_FLOWERS, 16f);	//bonus top FS
			animatingSymbols[CW_SYMBOL_FS_BONUS_BOT] = new AnimatingTileMap(null, null,  1, 0, CW_SYMBOL_FLOWERS, 16f);	//bonus bottom FS, drawn from the oversized tiles

			// The colossal free-spin block mirrors the colossal block, reading
			// tileMapFSColossalSymbols at the same tile numbers.
			animatingSymbols[CW_SYMBOL_COL_FS_GIRL_A] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY
			animatingSymbols[CW_SYMBOL_COL_FS_GIRL_B] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 0, 0, 0, 16f);	//small girl B FS
			animatingSymbols[CW_SYMBOL_COL_FS_GIRL_C] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 1, 0, 0, 16f);	//small girl C FS
			animatingSymbols[CW_SYMBOL_COL_FS_GIRL_D] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 2, 0, 0, 16f);	//small girl D FS
			animatingSymbols[CW_SYMBOL_COL_FS_GIRL_E] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 3, 0, 0, 16f);	//small girl E FS
			animatingSymbols[CW_SYMBOL_COL_FS_GIRL_F] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 4, 0, 0, 16f);	//small girl F FS
			animatingSymbols[CW_SYMBOL_COL_FS_GIRL_G] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 5, 0, 0, 16f);	//small girl G FS
			animatingSymbols[CW_SYMBOL_COL_FS_GIRL_H] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//small girl H FS is oversized, don't use!
			animatingSymbols[CW_SYMBOL_COL_FS_WOLF_A] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 6, 0, 0, 16f);	//small wolf A FS
			animatingSymbols[CW_SYMBOL_COL_FS_WOLF_B] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 7, 0, 0, 16f);	//small wolf B FS
			animatingSymbols[CW_SYMBOL_COL_FS_WOLF_C] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 8, 0, 0, 16f);	//small wolf C FS
			animatingSymbols[CW_SYMBOL_COL_FS_WOLF_D] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 9, 0, 0, 16f);	//small wolf D FS
			animatingSymbols[CW_SYMBOL_COL_FS_WOLF_E] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 10, 0, 0, 16f);	//small wolf E FS
			animatingSymbols[CW_SYMBOL_COL_FS_WOLF_F] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 11, 0, 0, 16f);	//small wolf F FS
			animatingSymbols[CW_SYMBOL_COL_FS_WOLF_G] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 12, 0, 0, 16f);	//small wolf G FS
			animatingSymbols[CW_SYMBOL_COL_FS_WOLF_H] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 13, 0, 0, 16f);	//small wolf H FS
			animatingSymbols[CW_SYMBOL_COL_FS_AXEMAN] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 14, 0, 0, 16f);	//small axeman FS
			animatingSymbols[CW_SYMBOL_COL_FS_GRANDMA] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 15, 0, 0, 16f);	//small grandma FS
			animatingSymbols[CW_SYMBOL_COL_FS_BASKET] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 16, 0, 0, 16f);	//small basket FS
			animatingSymbols[CW_SYMBOL_COL_FS_FLOWERS] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 17, 0, 0, 16f);	//small flowers FS
			animatingSymbols[CW_SYMBOL_COL_FS_SPADE] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 18, 0, 0, 16f);	//small spade FS
			animatingSymbols[CW_SYMBOL_COL_FS_HEART] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 19, 0, 0, 16f);	//small heart FS
			animatingSymbols[CW_SYMBOL_COL_FS_CLUB] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 20, 0, 0, 16f);	//small club FS
			animatingSymbols[CW_SYMBOL_COL_FS_DIAMOND] = new AnimatingTileMap(tileMapFSColossalSymbols, null, 21, 0, 0, 16f);	//small diamond FS
			animatingSymbols[CW_SYMBOL_COL_FS_WILD] = new AnimatingTileMap(tileMapFSColossalSymbols, tileMapColossalWildAnimation, 22, 0, CW_SYMBOL_WILD, 16f, false, 0f, 0, 0);	//small wild FS
			animatingSymbols[CW_SYMBOL_COL_FS_BONUS_TOP] = new AnimatingTileMap(tileMap_Col_Bonus, null, 0, 0, 0, 16f);	//small bonus top FS
			animatingSymbols[CW_SYMBOL_COL_FS_BONUS_BOT] = new AnimatingTileMap(null, null, 1, 0, 0, 16f);	//small bonus bottom FS, drawn from the oversized tiles

			// Cluster ids 27-34, 62-69, 97-104 and 132-139 get empty entries, so every slot of the
			// array holds an object.
			for (int i = 27; i <= 34; ++i)
				animatingSymbols[i] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY

			for (int i = 62; i <= 69; ++i)
				animatingSymbols[i] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY

			for (int i = 97; i <= 104; ++i)
				animatingSymbols[i] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY

			for (int i = 132; i <= 139; ++i)
				animatingSymbols[i] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//EMPTY

		}

		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
		}

		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
		}

		/// <summary>
		/// Creates the overlay sprites. Most start at fade level 0 and are revealed later by queued
		/// fades. pSprite_TransitionDummy and pSprite_ForDragDummySprite serve as timers whose
		/// ActionsComplete gates state changes.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			pSprite_TransitionDummy = new PhantomSprite(pTextureHeatMeter);

			pSprite_TallyBox = new PhantomSprite(pTexture_TallyBox);
			pSprite_TallyBox.SetFadeLevel(0f);
			pSprite_TallyBox.SetMidPosition(0.5f, 0.44f);

			pSprite_CreditsWon = new PhantomSprite(pTexture_CreditsWon);
			pSprite_CreditsWon.SetFadeLevel(0f);
			pSprite_CreditsWon.SetMidPositionXY(0.5f, 0.30f);

			pSprite_TextBonusIntro_FS = new PhantomSprite(string.Empty, pFont_TallyFont);
			pSprite_TextBonusIntro_FS.SetFadeLevel(0f);
			pSprite_TextBonusIntro_FS.SetScale(0.93f);
			pSprite_TextBonusIntro_FS.SetMidPosition(0.385f, 0.535f);

			pSprite_TextTally = new PhantomSprite(string.Empty, pFont_TallyFont);
			pSprite_TextTally.SetFadeLevel(1f);
			pSprite_TextTally.SetMidPosition(0.5f, 0.47f);
			pSprite_TextTally.SetDrawWithinWidth(400f / 1440f);

			// Timer and sound host for the retrigger and tally sequences. UpdateGameOverlayLayer
			// advances it every frame.
			pSprite_ForDragDummySprite = new PhantomSprite(tileMapSymbols);

			pSprite_BonusReelsInPlay = new PhantomSprite(pTexture_BonusReelsInPlay);
			pSprite_BonusReelsInPlay.SetFadeLevel(1f);
			pSprite_BonusReelsInPlay.SetMidPosition(.48f, 0.218f);

			pSprite_MoreFreeSpins = new PhantomSprite(pTextureMoreSpinsAwarded);
			pSprite_MoreFreeSpins.SetFadeLevel(0f);
			pSprite_MoreFreeSpins.SetMidPosition(.5f, 288f / 720f);

			pSprite_FSInfoText = new PhantomSprite(pTexture_Logo);
			pSprite_FSInfoText.SetFadeLevel(1f);
			pSprite_FSInfoText.SetMidPosition(.34882814f, 0.11597222f);

			pSprite_FreeSpinsAwarded = new PhantomSprite(pTextureFreeSpinsAwarded);
			pSprite_FreeSpinsAwarded.SetFadeLevel(0f);
			pSprite_FreeSpinsAwarded.SetMidPosition(0.5f, 0.36f);

			pSprite_TextFSAwarded = new PhantomSprite(string.Empty, pFont_FreeSpinsAwardedFont);
			pSprite_TextFSAwarded.SetFadeLevel(0f);
			pSprite_TextFSAwarded.SetMidPosition(.5f, 144f / 720f);

			// Transition sheet centred on the reel plate and stretched 2x wide and 1.2x tall. It
			// stays invisible until UpdateFreeSpinsTriggeredState fades it in.
			pSprite_TransitionSheet = new PhantomSprite (tileMap_FlameTransition);
			pSprite_TransitionSheet.SetMidPosition (SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
			pSprite_TransitionSheet.SetXScale (2f);
			pSprite_TransitionSheet.SetYScale (6f/5f);
			pSprite_TransitionSheet.SetFadeLevel (0f);

			for (int i = 0; i < 5; i++) 
			{
				// Places both covers of main reel i at the mid point of row 2 shifted by half a
				// symbol height, which is the edge shared by rows 2 and 3 and so the middle of the
				// four visible rows.
				PhantomPoint lowMidCovPoint = new PhantomPoint (SlotUtilityFunctions.GetSymbolMidPosition(i,2,m_eSlotType).x,SlotUtilityFunctions.GetSymbolMidPosition(i,2,m_eSlotType).y);
				lowMidCovPoint.y += SlotUtilityFunctions.GetSymbolHeight(m_eSlotType)/2f;

				pSprite_ReelCoverUp[i] = new PhantomSprite (new AnimatingTileMap (pTilemap_ReelCoverDown, pTilemap_ReelCoverDown, 0, 0, CW_SYMBOL_BONUS_TOP, 19f));
				pSprite_ReelCoverUp[i].SetXScale (0.21f);
				pSprite_ReelCoverUp[i].SetYScale (11f/20f);
				pSprite_ReelCoverUp[i].SetFadeLevel (0f);
				pSprite_ReelCoverUp[i].SetMidPosition (lowMidCovPoint);

				pSprite_ReelCoverDown[i] = new PhantomSprite (new AnimatingTileMap (pTilemap_ReelCoverDown, pTilemap_ReelCoverDown, 0, 0, CW_SYMBOL_BONUS_TOP, 19f));
				pSprite_ReelCoverDown[i].SetXScale (0.21f);
				pSprite_ReelCoverDown[i].SetYScale (11f/20f);
				// The Down cover is the same animation as the Up cover, flipped vertically.
				pSprite_ReelCoverDown[i].QueueVerticalFlip (PhantomUtil.PhantomGetTimeMS(), true);
				pSprite_ReelCoverDown[i].SetFadeLevel (0f);
				pSprite_ReelCoverDown[i].SetMidPosition (lowMidCovPoint);

				// A text sprite with no text. It exists only to hold the 700 ms dummy action that
				// times the wild rewrite of reel i.
				pSprite_ReelCoverTimer[i] = new PhantomSprite (string.Empty, pFont_TallyFont);
			}

			// Allocates the landing sprites for all 10 x 13 cells (CW_SYMBOL_WOLF_C is 10 here)
			// and zeroes the landing points. Each sprite starts hidden at fade 0 until a bonus
			// lands.
			for (int i = 0; i < CW_SYMBOL_WOLF_C; ++i)
			{
				pPoint_Main_BonusLandingPositions[i] = new PhantomPoint(0f,0f);
				pPoint_Col_BonusLandingPositions[i] = new PhantomPoint(0f,0f);
				for (int j = 0; j < 13; ++j)
				{
					if (i < 5)
					{
						pSprite_Main_BonusLandingAnim[i,j] = new PhantomSprite(tileMap_MainBonusAnimation);
						pSprite_Col_BonusLandingAnim[i,j] = new PhantomSprite(tileMap_ColBonusAnimation);
					}
					else
					{
						pSprite_Main_BonusLandingAnim[i,j] = new PhantomSprite(tileMap_MainBonusAnimation);
						pSprite_Col_BonusLandingAnim[i,j] = new PhantomSprite(tileMap_ColBonusAnimation);
					}
					pSprite_Main_BonusLandingAnim[i,j].SetFadeLevel(0f);
					pSprite_Col_BonusLandingAnim[i,j].SetFadeLevel(0f);
				}
			}

			// Coin spray centred horizontally, 470 px down a 720 px screen.
			pCoinSpray.SetMidPosition(.5f, 470f / 720f);
		}

		/// <summary>
		/// Touch-to-start is positioned but disabled and invisible. UpdateFreeSpinsTriggeredState
		/// enables it once the free-spin reels are shown and hides it again on the click.
		/// </summary>
		public override void InitButtons()
		{
			base.InitButtons();

			touchToStartButton.SetMidPosition(new PhantomPoint(0.5f, 0.62f));
			touchToStartButton.SetEnabled(false);
			touchToStartButton.SetFadeLevel(0f);
		}

		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
		}

		#endregion

		#region PostAssetVariables

		/// <summary>
		/// Runs once assets exist. It turns on the heat-meter, wild-transfer and wild-nudge
		/// features, builds the 5 x 12 shrinkingWilds grid from the per-cell tile maps, and sets
		/// the paychart button rectangles as fractions of 1280x720 pixels.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			// Moves the play-button particle sprite to (-0.5, -0.5), outside the 0-1 screen range.
			playButtonParticleSprite.SetMidPositionXY(-.5f, -.5f);

			// Assigned through the class name, so it is static state on
			// TORVOVANColossalReelsSlotGame rather than on this instance.
			TORVOVANColossalReelsSlotGame.usesStandardHeatMeterBonus = true;
			usesWildTransferBonus = true;
			usesWildReelNudgeBonus = true;

			for (int reel = 0; reel < 5; ++reel)
			{
				for (int row = 0; row < 12; ++row)
				{
					// Integer division groups the twelve rows in threes: rows 0-2 get delay 1,
					// rows 3-5 delay 2, rows 6-8 delay 3 and rows 9-11 delay 4.
					int delay = (row / 3) + 1;
					PhantomSprite pSprite = new PhantomSprite(pShrinkingWildAnimTileMaps[reel,row]);
					PhantomSprite pSprite_WildTransfer = new PhantomSprite(pShrinkingWildTransferAnimTileMaps[reel,row]);
					// reel + 5 and row + 1 are the slot reel and row this wild covers;
					// TransitionOutOfFreeSpins uses the same mapping when it writes active wilds
					// back into slotReels. CW_SYMBOL_DIAMOND passes the value 23 to the
					// constructor.
					shrinkingWilds[reel, row] = new ShrinkingWild(pSprite, pSprite_WildTransfer, null, m_eSlotType, reel, delay, reel + 5, row + 1, 0, CW_SYMBOL_DIAMOND);
					// The initial delay is 5 ms with insta spins and 1000 ms otherwise. During
					// free spins, HandleReelLandedEvent replaces it once reel 4 lands.
					shrinkingWilds[reel, row].SetDelayTime(bInstaSpinsEnabled ? 5f : 1000f);
					shrinkingWilds[reel, row].SetBInstaSpinsEnabled(bInstaSpinsEnabled);
				}
			}

			// The paychart panel sits at x 430, y 565 px and measures 419 x 44 px. The prev and
			// next hit rects are about twice as wide as their highlight rects (95 vs 47 px, 96 vs
			// 48 px).
			paychartButtonPanelDrawRect = new PhantomRect(			430.0f / 1280.0f, 
			                                                       	565.0f / 720.0f, 
			                                                       	419.0f / 1280.0f, 
			                                                       	44.0f  / 720.0f);
			paychartPrevButtonMODrawRect = new PhantomRect(442.5f  / 1280.0f, 
			                                               	572.0f / 720.0f, 
			                                               	47.0f  / 1280.0f, 
			                                               	22.0f  / 720.0f);
			paychartPrevButtonHitRect = new PhantomRect(442.5f  / 1280.0f, 
			                                            572.0f / 720.0f, 
			                                            95.0f  / 1280.0f, 
			                                            22.0f  / 720.0f);
			paychartPrevButtonDisabledDrawRect    = new PhantomRect(	 42.5f / 1280.0f, 
			                                                   		 572.0f / 720.0f, 
			                                                   		 47.0f / 1280.0f, 
			                                                   		 22.0f / 720.0f);

			paychartReturnButtonMODrawRect = new PhantomRect(566.0f / 1280.0f, 
			                                                 571.0f / 720.0f, 
			                                                 147.0f / 1280.0f, 
			                                                 25.0f  / 720.0f);
			// The return button's hit rect and disabled rect are one pixel shorter than its
			// highlight rect (24 vs 25 px).
			paychartReturnButtonHitRect = new PhantomRect(566.0f / 1280.0f, 
			                                              571.0f / 720.0f, 
			                                              147.0f / 1280.0f, 
			                                              24.0f  / 720.0f);
			paychartReturnButtonDisabledDrawRect    = new PhantomRect(566.0f / 1280.0f, 
			                                                  		571.0f / 720.0f, 
			                                                  		147.0f / 1280.0f, 
			                                                  		24.0f / 720.0f);

			paychartNextButtonMODrawRect = new PhantomRect(788.5f / 1280.0f, 
			                                               572.0f / 720.0f, 
			                                               48.0f  / 1280.0f, 
			                                               22.0f  / 720.0f);
			paychartNextButtonHitRect = new PhantomRect(788.5f / 1280.0f, 
			                                            572.0f / 720.0f, 
			                                            96.0f  / 1280.0f, 
			                                            22.0f  / 720.0f);
			paychartNextButtonDisabledDrawRect    = new PhantomRect(788.5f / 1280.0f, 
			                                                   	 572.0f / 720.0f, 
			                                                   	 48.0f / 1280.0f, 
			                                                   	 22.0f / 720.0f);
		}

		/// <summary>
		/// Builds the table that maps the math model's 248 symbol positions to this game's ids and
		/// hands it over before InitMathVars. Positions that are never written stay 0, which is
		/// CW_SYMBOL_GIRL_A. Base, colossal, free-spin and colossal free-spin symbols each occupy
		/// their own range of positions.
		/// </summary>
		public override void InitMathModel()
		{
			int [] indices0 = new int[248];

			//base reels
			for (int i = 0; i < 4; ++i)
				indices0[60 + i] = CW_SYMBOL_GIRL_A + i;
			for (int i = 0; i < 4; ++i)
				indices0[64 + i] = CW_SYMBOL_WOLF_A + i;
			indices0[8] = CW_SYMBOL_GIRL_A;
			indices0[9] = CW_SYMBOL_WOLF_A;
			// Eight consecutive ids starting at the axeman. For example, i = 3 writes indices0[13]
			// = 16 + 3 = 19, which is CW_SYMBOL_FLOWERS.
			for (int i = 0; i < 8; ++i)
				indices0[10 + i] = CW_SYMBOL_AXEMAN + i;
			indices0[0] = CW_SYMBOL_WILD;
			indices0[44] = CW_SYMBOL_BONUS_TOP;
			indices0[45] = CW_SYMBOL_BONUS_BOT;

			//free spin reels
			for (int i = 0; i < 4; ++i)
				indices0[182 + i] = CW_SYMBOL_FS_GIRL_A + i;
			for (int i = 0; i < 4; ++i)
				indices0[186 + i] = CW_SYMBOL_FS_WOLF_A + i;
			for (int i = 0; i < 8; ++i)
				indices0[145 + i] = CW_SYMBOL_FS_AXEMAN + i;
			indices0[135] = CW_SYMBOL_FS_WILD;
			indices0[167] = CW_SYMBOL_FS_BONUS_TOP;
			indices0[168] = CW_SYMBOL_FS_BONUS_BOT;

			//colossal reels
			for (int i = 0; i < 8; ++i)
				indices0[90 + i] = CW_SYMBOL_COL_GIRL_A + i;
			for (int i = 0; i < 8; ++i)
				indices0[102 + i] = CW_SYMBOL_COL_WOLF_A + i;
			for (int i = 0; i < 8; ++i)
				indices0[77 + i] = CW_SYMBOL_COL_AXEMAN + i;
			indices0[72] = CW_SYMBOL_COL_WILD;
			indices0[88] = CW_SYMBOL_COL_BONUS_TOP;
			indices0[89] = CW_SYMBOL_COL_BONUS_BOT;

			//colossal free spin reels
			for (int i = 0; i < 8; ++i)
				indices0[212 + i] = CW_SYMBOL_COL_FS_GIRL_A + i;
			for (int i = 0; i < 8; ++i)
				indices0[224 + i] = CW_SYMBOL_COL_FS_WOLF_A + i;
			for (int i = 0; i < 8; ++i)
				indices0[199 + i] = CW_SYMBOL_COL_FS_AXEMAN + i;
			indices0[194] = CW_SYMBOL_COL_FS_WILD;
			indices0[210] = CW_SYMBOL_COL_FS_BONUS_TOP;
			indices0[211] = CW_SYMBOL_COL_FS_BONUS_BOT;

			// Cluster ids are copied into four more ranges; k is the offset within a range.
			int k = 0;

			// The base and free-spin blocks map only clusters A-D, while the colossal blocks map
			// A-H. For example, CW_SYMBOL_CLUSTER_C = 29 gives k = 2 and indices0[70] = 29.
			for (int i = (int)ColossalWonderlandSymbolEnum.CW_SYMBOL_CLUSTER_A; i <= (int)ColossalWonderlandSymbolEnum.CW_SYMBOL_CLUSTER_D; ++i)
			{
				k = i - (int)ColossalWonderlandSymbolEnum.CW_SYMBOL_CLUSTER_A;
				indices0[68 + k] = i;
			}

			for (int i = (int)ColossalWonderlandSymbolEnum.CW_SYMBOL_COL_CLUSTER_A; i <= (int)ColossalWonderlandSymbolEnum.CW_SYMBOL_COL_CLUSTER_H; ++i)
			{
				k = i - (int)ColossalWonderlandSymbolEnum.CW_SYMBOL_COL_CLUSTER_A;
				indices0[114 + k] = i;
			}

			for (int i = (int)ColossalWonderlandSymbolEnum.CW_SYMBOL_FS_CLUSTER_A; i <= (int)ColossalWonderlandSymbolEnum.CW_SYMBOL_FS_CLUSTER_D; ++i)
			{
				k = i - (int)ColossalWonderlandSymbolEnum.CW_SYMBOL_FS_CLUSTER_A;
				indices0[190 + k] = i;
			}

			for (int i = (int)ColossalWonderlandSymbolEnum.CW_SYMBOL_COL_FS_CLUSTER_A; i <= (int)ColossalWonderlandSymbolEnum.CW_SYMBOL_COL_FS_CLUSTER_H; ++i)
			{
				k = i - (int)ColossalWonderlandSymbolEnum.CW_SYMBOL_COL_FS_CLUSTER_A;
				indices0[236 + k] = i;
			}

			mathModel.SetSymbolImageIndices(indices0);
			mathModel.InitMathVars();
		}

		public override void Init()
		{
			base.Init();

			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			SetSavedReels();
			InitBonusCoords();
		}

		/// <summary>
		/// Records the revision keyword string and logs the result of GetLastRevInfo at TRIVIAL
		/// level.
		/// </summary>
		protected override void InitRevInfo()
		{
			revKeywordSubstitionIdString = "$Id: ColossalWonderlandSlotGame.cs 10932 2013-04-17 14:31:52Z builder $:";
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}

		/// <summary>
		/// Ranks for the axeman through heart symbols; girls and wolves get their ranks from
		/// GetAnyPaySymbolRank instead. The ranks are set before the math model receives
		/// symbolPays.
		/// </summary>
		public override void InitSymbolPays()
		{
			base.InitSymbolPays();

			iSymbolRank[CW_SYMBOL_AXEMAN] = 2;
			iSymbolRank[CW_SYMBOL_GRANDMA] = 3;
			iSymbolRank[CW_SYMBOL_BASKET] = 4;
			iSymbolRank[CW_SYMBOL_FLOWERS] = 5;
			iSymbolRank[CW_SYMBOL_SPADE] = 6;
			iSymbolRank[CW_SYMBOL_HEART] = 7;

			mathModel.InitSymbolPays(symbolPays);
		}

		public override void InitReelProbs()
		{
			base.InitReelProbs();

			mathModel.InitReelProbs(slotReels);
		}

		public override void InitFreeSpinReelProbs()
		{
			base.InitFreeSpinReelProbs();

			mathModel.InitFreeSpinReelProbs(slotReels);
		}
		#endregion

		#region SpinBasedVariables

		/// <summary>
		/// No storyboard music; callers get null.
		/// </summary>
		public override PhantomSample GetStoryboardMusicFilename()
		{
			return null;
		}

		/// <summary>
		/// Returns null whether or not the current bonus is CW_MY_BONUS_FS, so no trigger gets a
		/// feature sound.
		/// </summary>
		public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
		{
			if(GetCurrentBonusID() == CW_MY_BONUS_FS)
			{
				return null;
			}

			return null;
		}

		/// <summary>
		/// Beat lengths in milliseconds: 2 * 60 / 960 * 1000 = 125 ms for the generic and unknown
		/// types, and 2 * 60 / 240 * 1000 = 500 ms for the normal and jackpot loops. The 125 ms
		/// matches the interval StartFreeSpinMusic passes to payoutMusic.Loop.
		/// </summary>
		public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
		{
			switch(eType)
			{
				case CreditCounterLoopTypes.GENERIC_DING:
					return 2f * 60f / 960f * 1000f;
				case CreditCounterLoopTypes.NORMAL:
					return 2f * 60f / 240f * 1000f;
				case CreditCounterLoopTypes.SMALL_JACKPOT:
					return 2f * 60f / 240f * 1000f;
				case CreditCounterLoopTypes.LARGE_JACKPOT:
					return 2f * 60f / 240f * 1000f;
				default:
					return 2f * 60f / 960f * 1000f;
			}
		}

		/// <summary>
		/// Clears per-spin state before each spin: the wild-animation gate, the landed-bonus count,
		/// the free-spin trigger flag and the full-reel-wild flags. It also hides every landing
		/// animation, and during free spins it starts the payout music at volume 0.
		/// </summary>
		public override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			mathModel.SetRevealSymbol(m_bDoingFreeSpins);

			bAnimateSymbolsOncePerSpin = true;
			bonusSymbolsLanded = 0;

			bFreeSpinsTriggered = false;

			if (m_bDoingFreeSpins == true)
			{
				payoutMusic.SetVolume(0);
			}
				


			for (int i = 0; i < 5; ++i) 
			{
				bFullReelWild [i] = false;
			}

			// CW_SYMBOL_WOLF_C is 10 here, so the landing sprites of all ten reels are hidden,
			// rows 0-12.
			for (int i = 0; i < CW_SYMBOL_WOLF_C; ++i)
			{
				for (int j = 0; j < 13; ++j)
				{
					pSprite_Main_BonusLandingAnim [i, j].SetFadeLevel (0f);
					pSprite_Col_BonusLandingAnim [i, j].SetFadeLevel (0f);
				}
			}
		}

		/// <summary>
		/// True for the top and bottom bonus ids of all four blocks: 25, 26, 60, 61, 95, 96, 130
		/// and 131.
		/// </summary>
		private bool SymbolIsBonus(int symbol)
		{
			return symbol == CW_SYMBOL_BONUS_TOP || symbol == CW_SYMBOL_BONUS_BOT ||
					symbol == CW_SYMBOL_COL_BONUS_TOP || symbol == CW_SYMBOL_COL_BONUS_BOT ||
					symbol == CW_SYMBOL_FS_BONUS_TOP || symbol == CW_SYMBOL_FS_BONUS_BOT ||
					symbol == CW_SYMBOL_COL_FS_BONUS_TOP || symbol == CW_SYMBOL_COL_FS_BONUS_BOT;
		}

		#endregion

		#region Symbols

		/// <summary>
		/// Returns the base wild outside free spins and the free-spin wild (94) during them.
		/// UpdateGameOverlayLayer writes this value into refilled reels, so the flag decides which
		/// wild appears.
		/// </summary>
		public override int GetWildSymbol()
		{
			if(m_bDoingFreeSpins == true)
			{
				return GetFSWildSymbol();
			}

			return CW_SYMBOL_WILD;
		}

		public override int GetFSWildSymbol()
		{
			return CW_SYMBOL_FS_WILD;
		}

		/// <summary>
		/// Colossal counterpart: 59 outside free spins, 129 during them.
		/// </summary>
		public override int GetColossalWildSymbol()
		{
			if(m_bDoingFreeSpins == true)
			{
				return GetFSColossalWildSymbol();
			}
			return CW_SYMBOL_COL_WILD;
		}

		public override int GetFSColossalWildSymbol()
		{
			return CW_SYMBOL_COL_FS_WILD;
		}

		/// <summary>
		/// No scatter or free-spin symbol exists here (-1). Free spins come from the bonus symbols
		/// counted in HandleReelLandedEvent.
		/// </summary>
		public override int GetScatterSymbol()
		{
			return -1;
		}

		public override int GetFreeSpinSymbol()
		{
			return -1;
		}

		/// <summary>
		/// The bonus getters follow m_bDoingFreeSpins. Once UpdateFreeSpinsTriggeredState sets the
		/// flag, landing checks, scatter pay and overlay positions all look for the free-spin ids
		/// (95/96 on the main reels, 130/131 on the colossal reels).
		/// </summary>
		public override int GetBonusSymbolTop()
		{
			return m_bDoingFreeSpins == false? CW_SYMBOL_BONUS_TOP:CW_SYMBOL_FS_BONUS_TOP;
		}

		public override int GetBonusSymbolBottom()
		{
			return m_bDoingFreeSpins == false? CW_SYMBOL_BONUS_BOT:CW_SYMBOL_FS_BONUS_BOT;
		}

		public override int GetColossalBonusSymbolTop()
		{
			return m_bDoingFreeSpins == false? CW_SYMBOL_COL_BONUS_TOP:CW_SYMBOL_COL_FS_BONUS_TOP;
		}

		public override int GetColossalBonusSymbolBottom()
		{
			return m_bDoingFreeSpins == false? CW_SYMBOL_COL_BONUS_BOT:CW_SYMBOL_COL_FS_BONUS_BOT;
		}

		/// <summary>
		/// Returns 130, the colossal free-spin bonus top, while GetSymbolCount reports 140.
		/// </summary>
		public override int GetLastSymbol()
		{
			return CW_SYMBOL_COL_FS_BONUS_TOP;
		}

		public override int GetSymbolCount()
		{
			return FD_SYMBOL_COUNT;
		}

		/// <summary>
		/// Runs before pays are shown. When the landed-bonus counter has reached 3, it queues free
		/// spins in the base game or a retrigger during free spins, and it highlights every cell
		/// holding any bonus id. PushFront places the task ahead of whatever is already in the
		/// relevant queue.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			if(GetNumberOfReelsWithBonusSymbols() >= 3)
			{
				if(m_bDoingFreeSpins == false)
				{
					BonusInformation bonusInfo = new BonusInformation();
					bonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
					bonusInfo.iUniqueID = CW_MY_BONUS_FS;
					// With insta spins the task shows for 5 ms instead of 2300 ms and transitions
					// out in 5 ms instead of 100 ms. UpdateFreeSpinsTriggeredState waits on
					// fTimeToShowTriggered before starting the transition.
					bonusInfo.fTimeToShowTriggered =  bInstaSpinsEnabled ? 5f : 2300.0f;
					bonusInfo.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 5f : 100f;
					bonusInfo.m_bUsePayoutTaskQueue = true;
					bonusInfo.bHideHUDItems = false;
					bonusInfo.bNeedsToShowPaylineInfo = false;

					// The award follows the counter: 3 reels give 8 spins, 4 give 12, and 5 or 6
					// give 20. CW_SYMBOL_SPADE equals 20, so this test fires for the largest award
					// and broadcasts the THREESCATTERRULE special event.
					bonusInfo.iFreeSpinCount = GetForDragFreeSpinsWon();
					if ( bonusInfo.iFreeSpinCount == CW_SYMBOL_SPADE )
					{
						SlotEventDispatcher.Broadcast(
							new SlotEventSlotSpecialEvent (0, (int)SlotEventSlotSpecialEvent.SpecialEvent.THREESCATTERRULE)
						);
					}

					bonusInfo.line.winningSymbolCount = GetTotalNumberOfSymbolsOnReels(CW_SYMBOL_BONUS_TOP);
					bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

					for (int reel = 0; reel < CW_SYMBOL_WOLF_C; ++reel)
					{
						// Rows are scanned from 1 up to and including the row count, and reels 5-9
						// use the colossal row count. CW_SYMBOL_WOLF_C bounds the reel loop at 10.
						int numRows = SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1;
						if (reel > 4)
							numRows = SlotUtilityFunctions.GetColossalSlotRowCount(m_eSlotType) + 1;
						for (int row = 1; row < numRows; ++row)
						{
							int symbolType = GetSymbolImageIndexIgnoringOverlays(reel, row);
							if (symbolType == CW_SYMBOL_BONUS_TOP || symbolType == CW_SYMBOL_BONUS_BOT 
								|| symbolType == CW_SYMBOL_COL_BONUS_TOP || symbolType == CW_SYMBOL_COL_BONUS_BOT 
								|| symbolType == CW_SYMBOL_FS_BONUS_TOP || symbolType == CW_SYMBOL_FS_BONUS_BOT 
								|| symbolType == CW_SYMBOL_COL_FS_BONUS_TOP || symbolType == CW_SYMBOL_COL_FS_BONUS_BOT)
							{
								bonusInfo.line.AddSymbolOfInterest(reel, row);
							}
						}
					}
					bonusInfo.line.AddWinningSymbol(CW_SYMBOL_BONUS_TOP);
					bonusInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);

					// The task is pushed to the front of the relevant queue; the bell is skipped
					// in insta mode.
					GetRelevantTaskQueue().PushFront(bonusInfo);
					if (!bInstaSpinsEnabled)
					{
						pSample_ZBELL_03a2.Play();
					}
				}
				else
				{
					// Retrigger path: a BONUS task with CW_MY_RETRIG that InitBonus turns into
					// extra spins. It shows for 3000 ms (10 ms in insta mode) and does not use the
					// payout task queue.
					BonusInformation bonusInfo = new BonusInformation();
					bonusInfo.eTaskType = BonusRoundTasks.BONUS;
					bonusInfo.iUniqueID = CW_MY_RETRIG;
					bonusInfo.fTimeToShowTriggered =  bInstaSpinsEnabled ? 10f :  3000.0f;
					bonusInfo.m_bUsePayoutTaskQueue = false;
					bonusInfo.bHideHUDItems = false;
					bonusInfo.bNeedsToShowPaylineInfo = false;

					bonusInfo.line.winningSymbolCount = GetTotalNumberOfSymbolsOnReels(CW_SYMBOL_BONUS_TOP);
					bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;


					// Same scan as the base-game path, but bounded by m_iTotalNumberOfReels
					// instead of a fixed 10.
					for (int reel = 0; reel < m_iTotalNumberOfReels; ++reel)
					{
						int numRows = SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1;
						if (reel > 4)
							numRows = SlotUtilityFunctions.GetColossalSlotRowCount(m_eSlotType) + 1;
						for (int row = 1; row < numRows; ++row)
						{
							int symbolType = GetSymbolImageIndexIgnoringOverlays(reel, row);
							if (symbolType == CW_SYMBOL_BONUS_TOP || symbolType == CW_SYMBOL_BONUS_BOT 
								|| symbolType == CW_SYMBOL_COL_BONUS_TOP || symbolType == CW_SYMBOL_COL_BONUS_BOT 
								|| symbolType == CW_SYMBOL_FS_BONUS_TOP || symbolType == CW_SYMBOL_FS_BONUS_BOT 
								|| symbolType == CW_SYMBOL_COL_FS_BONUS_TOP || symbolType == CW_SYMBOL_COL_FS_BONUS_BOT)
							{
								bonusInfo.line.AddSymbolOfInterest(reel, row);
							}
						}
					}
					bonusInfo.line.AddWinningSymbol(CW_SYMBOL_BONUS_TOP);
					bonusInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);

					GetRelevantTaskQueue().PushFront(bonusInfo);
				}
			}
		}

		/// <summary>
		/// Queues the end-of-free-spins tally when no spins remain and this spin did not reach
		/// three bonus reels. With insta spins, nothing is queued here.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			if(m_bDoingFreeSpins == true && m_iNumberOfFreeSpins == 0 && GetNumberOfReelsWithBonusSymbols() < 3)
			{
				BonusInformation bonusInfo = new BonusInformation();
				bonusInfo.eTaskType = BonusRoundTasks.BONUS;
				bonusInfo.iUniqueID = CW_MY_TRANS_OUT;
				bonusInfo.fTimeToShowTriggered = 0f;
				bonusInfo.bHideHUDItems = false;
				bonusInfo.bNeedsToShowPaylineInfo = false;

				if (!bInstaSpinsEnabled)
				{
					AddBonusToQueue(bonusInfo, theQueue);
				}
			}

		}

		/// <summary>
		/// Maps the landed-bonus counter to a spin award: 3 -&gt; 8, 4 -&gt; 12, 5 -&gt; 20, 6
		/// -&gt; 20, and any other value -&gt; 8. Both 20s come from CW_SYMBOL_SPADE, whose value
		/// is 20.
		/// </summary>
		protected int GetForDragFreeSpinsWon()
		{
			int numToReturn = 0;
			switch (m_nBonusTriggerSoundsPlayed)
			{
				case 3:
				default:
					numToReturn = 8;
					break;
				case 4:
					numToReturn = 12;
					break;
				case 5:
					numToReturn = CW_SYMBOL_SPADE;
					break;
				case 6:
					numToReturn = CW_SYMBOL_SPADE;
					break;
			}
			return numToReturn;
		}

		/// <summary>
		/// Reads m_nBonusTriggerSoundsPlayed, which HandleReelLandedEvent increments once for each
		/// eligible reel that lands showing a bonus symbol. It returns that count rather than
		/// rescanning the reels.
		/// </summary>
		private int GetNumberOfReelsWithBonusSymbols()
		{
			int bonusSymbolNumer = m_nBonusTriggerSoundsPlayed;
			return bonusSymbolNumer;
		}

		/// <summary>
		/// Bonus symbols count only on main reels 0, 2 and 4 and colossal reels 5, 7 and 9.
		/// </summary>
		private bool IsAnEligibleReelForBonusSymbol(int reel)
		{
			if(reel != 0 && reel != 2 && reel != 4 && reel != 5 && reel != 7 && reel != 9)
				return false;
			
			return true;
		}

		/// <summary>
		/// Checks an eligible reel for a top or bottom bonus of the current mode: rows 1-4 on main
		/// reels, rows 1-12 on colossal reels. On colossal reels both the displayed id and the id
		/// beneath overlays are tested.
		/// </summary>
		private bool DidABonusSymbolLand(int reel)
		{
			int i = 0;
			bool bDidTheSymbolLand = false;

			if(IsAnEligibleReelForBonusSymbol(reel) != true)
			{
				return false;
			}

			if(reel < 5)
			{
				for(i = 1; i < 5; ++i)
				{
					if(GetSymbolImageIndex(reel, i) == GetBonusSymbolTop() || GetSymbolImageIndex(reel, i) == GetBonusSymbolBottom())
						bDidTheSymbolLand = true;
				}
			}
			else
			{
				for(i = 1; i < 13; ++i)
				{
					if(GetSymbolImageIndex(reel, i) == GetColossalBonusSymbolTop() || GetSymbolImageIndex(reel, i) == GetColossalBonusSymbolBottom() ||
						GetSymbolImageIndexIgnoringOverlays(reel, i) == GetColossalBonusSymbolTop() || GetSymbolImageIndexIgnoringOverlays(reel, i) == GetColossalBonusSymbolBottom())
						bDidTheSymbolLand = true;
				}
			}
			
			return bDidTheSymbolLand;
		}

		/// <summary>
		/// Same counter as GetNumberOfReelsWithBonusSymbols.
		/// </summary>
		private int GetForDragBonusCount()
		{
			int bonusSymbolNumer = m_nBonusTriggerSoundsPlayed;
			return bonusSymbolNumer;
		}

		/// <summary>
		/// For this game's bonus ids, it redraws the whole scene after the base, back to front. The
		/// order is reel plate, case, banners, buttons, the symbol layers, paylines, credit and
		/// dashboard text, optional skittles, then the game overlay.
		/// </summary>
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			if( GetCurrentBonusID() == CW_MY_ON_REELS || GetCurrentBonusID() == CW_MY_BONUS_FS 
				|| GetCurrentBonusID() == CW_MY_TRANS_IN || GetCurrentBonusID() == CW_MY_TRANS_OUT
				|| GetCurrentBonusID() == CW_MY_RETRIG)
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

				if(SlotGame.CONFIG_drawSkittles == true)
				{
					RenderSkittles();
				}

				RenderGameOverlay();
			}
		}

		public override string GetLinePayText(int paylineIndex, long creditsWon)
		{
			return "Line " + paylineIndex.ToString() + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
		}

		/// <summary>
		/// Draws the page for m_iCurrentPaychartIndex scaled to 80% by 84.3%, then the button
		/// panel. While mouse button 0 is held, it draws the pressed image of whichever button the
		/// pointer is over; only one highlight can show because the hit tests form a single if/else
		/// chain.
		/// </summary>
		public override void RenderPaycharts()
		{
			RenderTransform tr0 = new RenderTransform();
			tr0.xScale = 0.80f;
			tr0.yScale = 0.843f;
			if(useBaseClassFunctionality)
			{
				base.RenderPaycharts();
			}
			else
			{
				if(m_iCurrentPaychartIndex == 0)
				{
					payglass1Drawable.Draw(paychartDrawRect,tr0);
				}
				else if(m_iCurrentPaychartIndex == 1)
				{
					payglass2Drawable.Draw(paychartDrawRect,tr0);
				}
				else if(m_iCurrentPaychartIndex == 2)
				{
					payglass3Drawable.Draw(paychartDrawRect,tr0);
				}
				else if(m_iCurrentPaychartIndex == 3)
				{
					payglass4Drawable.Draw(paychartDrawRect,tr0);
				}
				else if(m_iCurrentPaychartIndex == 4)
				{
					payglass5Drawable.Draw(paychartDrawRect,tr0);
				}
				else if(m_iCurrentPaychartIndex == 5)
				{
					payglass6Drawable.Draw(paychartDrawRect,tr0);
				}
				else if(m_iCurrentPaychartIndex == 6)
				{
					payglass7Drawable.Draw(paychartDrawRect, tr0);
				}
				else if(m_iCurrentPaychartIndex == 7)
				{
					payglass8Drawable.Draw(paychartDrawRect, tr0);
				}
				else if(m_iCurrentPaychartIndex == 8)
				{
					payglass9Drawable.Draw(paychartDrawRect, tr0);
				}
				else if(m_iCurrentPaychartIndex == 9)
				{
					payglass10Drawable.Draw(paychartDrawRect, tr0);
				}
				else if(m_iCurrentPaychartIndex == CW_SYMBOL_WOLF_C)
				{
					// Index 10, the value of CW_SYMBOL_WOLF_C, selects the eleventh page.
					payglass11Drawable.Draw(paychartDrawRect, tr0);
				}

				paychartButtonPanelDrawable.Draw(paychartButtonPanelDrawRect, paychartButtonPanelUVRect, null);
				
				PhantomPoint mousePhantomPoint = PhantomUtil.GetCurrentMouseCoord();
			
				if(paychartPrevButtonHitRect.Contains(mousePhantomPoint))
				{
					if(UnityEngine.Input.GetMouseButton(0))
					{
						paychartButtonPanelDrawable.Draw(paychartPrevButtonMODrawRect, paychartPrevButtonMOUVRect, null);
					}
				}
				else if(paychartReturnButtonHitRect.Contains(mousePhantomPoint))
				{
					if(UnityEngine.Input.GetMouseButton(0))
					{
						paychartButtonPanelDrawable.Draw(paychartReturnButtonMODrawRect, paychartReturnButtonMOUVRect, null);
					}
				}
				else if(paychartNextButtonHitRect.Contains(mousePhantomPoint))
				{
					if(UnityEngine.Input.GetMouseButton(0))
					{
						paychartButtonPanelDrawable.Draw(paychartNextButtonMODrawRect, paychartNextButtonMOUVRect, null);
					}
				}
			}
		}

		//Override this for special cases when an entirely different kind of bonus happens.  An example is the
		//Quicksilver mystery bonus.
		public override void DrawSpecialCasesForSpecialSymbols()
		{
			// During free spins, it sets bNeedToDrawSpecialSymbolsLayer while a retrigger is being
			// shown or played. It never clears the flag itself.
			if(m_bDoingFreeSpins == true)
			{
				if(m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
				{
					if(GetCurrentBonusID() == CW_MY_RETRIG)
					{
						bNeedToDrawSpecialSymbolsLayer = true;
					}
				}
				if(m_eGameState == GameStates.DOING_BONUS)
				{
					if(GetCurrentBonusID() == CW_MY_RETRIG)
					{
						bNeedToDrawSpecialSymbolsLayer = true;
					}
				}
			}
		}

		//Render Scatter Pay-Individual things
		public override void RenderGameOverlay()
		{
			// Updates and draws the free-spin award, touch-to-start and tally sprites, then draws
			// the transition sheet last so it covers everything else. pSprite_TransitionDummy is
			// only updated, never drawn, so its queued dummy actions advance as a timer.
			base.RenderGameOverlay();

			//Render if animates
			pSprite_TransitionDummy.Update ();

				//More Free Spins avaiable
			pSprite_MoreFreeSpins.Update();
			pSprite_MoreFreeSpins.Draw();

				//free spins awared
			pSprite_FreeSpinsAwarded.Update ();
			pSprite_FreeSpinsAwarded.Draw ();

			pSprite_TextFSAwarded.Update ();
			pSprite_TextFSAwarded.Draw ();

			touchToStartButton.Update();
			touchToStartButton.Draw();

			pSprite_TallyBox.Update();
			pSprite_TallyBox.Draw();

			pSprite_CreditsWon.Update();
			pSprite_CreditsWon.Draw();

			pSprite_TextTally.Update();
			pSprite_TextTally.Draw();


			pSprite_TransitionSheet.Update();
			pSprite_TransitionSheet.Draw ();
		}

		public override void RenderSymbolsLayer()
		{
			base.RenderSymbolsLayer();
		}

		//Method puts all the symbols on winning paylines to animate.
		//Overridden from SlotGame because reels aren't always in the same order.
		public override void SetAllWinningSymbolsToAnimate()
		{
			// Skipped entirely in insta mode. Once per spin it starts all four wild animations and
			// marks every wild that a winning payline passes through, on main rows 1-4 and
			// colossal rows 1-12; colossal wilds also queue the shrinking-wild animation on cell
			// [reel - 5, row - 1]. Every call then animates the symbols of interest of the current
			// winning line when that line is a specific-symbols line.
			if(bInstaSpinsEnabled)
			{
				return;
			}

			// A single timestamp, so all queued shrinking-wild animations start together.
			float timeOfLastStateUpdateRelativeToPhantomGetTimeMS = PhantomUtil.PhantomGetTimeMS();

			if (bAnimateSymbolsOncePerSpin) 
			{
				bAnimateSymbolsOncePerSpin = false;

				//Since wilds (standard size) don't have "Anticipation" effects, they must be set to animate here to have their Winning State.
				animatingSymbols[CW_SYMBOL_WILD].StartAnimating ();
				animatingSymbols [GetFSWildSymbol ()].StartAnimating ();
					
				animatingSymbols[CW_SYMBOL_COL_WILD].StartAnimating ();
				animatingSymbols [GetFSColossalWildSymbol ()].StartAnimating ();

				for (int reel = 0; reel < 5; reel++) 
				{
					for (int row = 1; row < 5; row++) 
					{
						if (GetSymbolImageIndex (reel, row) == GetWildSymbol ())
						{ 
							if (DoesAWinningPaylineTouchSymbolSpot (reel, row, false))
							{
								slotReels [reel].SetSymbolToAnimate (row);
							}
						}
					}
				}

				// Reels 5 to 9, since CW_SYMBOL_WOLF_C is 10.
				for (int reel = 5; reel < CW_SYMBOL_WOLF_C; reel++) 
				{
					for (int row = 1; row < 13; row++) 
					{
						if (GetSymbolImageIndex (reel, row) == GetColossalWildSymbol ())
						{ 
							if (DoesAWinningPaylineTouchSymbolSpot (reel, row, false))
							{
								slotReels [reel].SetSymbolToAnimate (row);
								shrinkingWilds [reel - 5, row - 1].QueueTilemapAnimationOnWildSymbol (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 0, CW_SYMBOL_WILD, 16f);
							}
						}
					}
				}
			}
			// Requires currentWinningLines to hold a line at m_iCurrentWinningLineIndex.
			WinningLineInfo theWinningLine = currentWinningLines [m_iCurrentWinningLineIndex];
			if (theWinningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS) 
			{
				for (int i = 0; i < theWinningLine.symbolsOfInterest.Size (); ++i) {
					SlotSymbolPosition symbolOfInterest = theWinningLine.symbolsOfInterest [i];
					slotReels [symbolOfInterest.reel].SetSymbolToAnimate (symbolOfInterest.row);
				}
			}
		}

		/// <summary>
		/// Payline indices divisible by 4 belong to the main reels; all others belong to the
		/// colossal reels. A normal line touches a spot only within its first winningSymbolCount
		/// reels: a three-symbol win on payline 8 covers reels 0-2, so (3, row) is never touched,
		/// and a win on payline 9 is tested against reel - 5. Specific-symbols lines are checked
		/// only when asked and only on the five main reels. All loops stop as soon as a match is
		/// found.
		/// </summary>
		public override bool DoesAWinningPaylineTouchSymbolSpot(int reel, int row, bool bCheckScatteredLines)
		{
			int i, j, k;
			bool bFoundIt = false;


			for(i = 0; (bFoundIt == false) && (i < currentWinningLines.Size()); ++i)
			{
				if(currentWinningLines[i].winningLineType == WinningLineTypes.NORMAL_PAYLINE)
				{
					if (reel < 5) 
					{
						if (currentWinningLines [i].paylineIndex % 4 == 0)
						{ 
							for (j = 0; (bFoundIt == false) && (j < currentWinningLines [i].winningSymbolCount); ++j) 
							{
								if (j == reel && SlotUtilityFunctions.GetPaylineShape (currentWinningLines [i].paylineIndex, m_eSlotType).GetRowForReel (j) == row) {
									bFoundIt = true;
								}
							}
						}
					} 
					else if (currentWinningLines [i].paylineIndex % 4 != 0) 
					{
						for (j = 0; (bFoundIt == false) && (j < currentWinningLines [i].winningSymbolCount); ++j) 
						{
								if (j == reel-5 && SlotUtilityFunctions.GetPaylineShape (currentWinningLines [i].paylineIndex, m_eSlotType).GetRowForReel (j) == row) {
									bFoundIt = true;
								}
						}
					}
				}
				else if(bCheckScatteredLines == true && currentWinningLines[i].winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
				{
					for(int r = 0; (bFoundIt == false) && (r < m_iNumberOfReels); ++r)
					{
						// Rows 1 through the main row count; colossal cells are not searched in
						// this branch.
						for(j = 1; (bFoundIt == false ) && (j < (SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1)); ++j)
						{
							for(k = 0; (bFoundIt == false) && (k < currentWinningLines[i].GetWinningSymbolTypeCount()); ++k)
							{
								if(currentWinningLines[i].GetWinningSymbol(k) == GetSymbolImageIndex(r, j) && r == reel && j == row)
								{
									bFoundIt = true;
								}
							}
						}
					}
				}
			}
			
			return bFoundIt;

		}

		/// <summary>
		/// Advances the reel-cover sprites each frame. When reel i was flagged for a fill and its
		/// timer has run out, rows 1-4 are set to the current wild, so during free spins the reel
		/// becomes a full column of free-spin wilds.
		/// </summary>
		public override void UpdateGameOverlayLayer()
		{
			pSprite_ForDragDummySprite.Update();
			for (int i = 0; i < 5; ++i) 
			{
				pSprite_ReelCoverDown[i].Update ();
				pSprite_ReelCoverUp[i].Update ();
					pSprite_ReelCoverTimer[i].Update ();
				if (bNeedToChangeSymbols [i] && pSprite_ReelCoverTimer[i].ActionsComplete ()) {
					bNeedToChangeSymbols [i] = false;
					for (int j = 1; j < 5; ++j) 
					{
						slotReels [i].SetSymbolType (j, GetWildSymbol ());
					}
				}
			}

		}

		/// <summary>
		/// No input handling for CW_MY_ON_REELS; every other bonus id falls through with no effect.
		/// </summary>
		public override void HandleBonusInput()
		{
			if(GetCurrentBonusID() == CW_MY_ON_REELS)
			{

			}
		}

		/// <summary>
		/// Bonus symbols of any block are reported as drawing over the wild-transfer animation.
		/// </summary>
		public override bool SymbolDrawsOverWildTransfer(int symbol)
		{
			return SymbolIsBonus(symbol);
		}

		/// <summary>
		/// Queues the animation timelines for the bonus ids that need them. UpdateBonus waits on
		/// the dummy sprites queued here before paying out.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();

			float timeOfLastStateUpdateRelativeToPhantomGetTimeMS = PhantomUtil.PhantomGetTimeMS();
			if(GetCurrentBonusID() == CW_MY_ON_REELS)
			{

			}
			else if(GetCurrentBonusID() == CW_MY_BONUS_FS)
			{

			}
			else if(GetCurrentBonusID() == CW_MY_TRANS_IN)
			{

			}
			else if(GetCurrentBonusID() == CW_MY_TRANS_OUT)
			{
				// Tally sequence, with all times relative to now. The overlay dims to 0.85 in 100
				// ms. Box, label and amount scale from 0 to 1.2 and fade in over 250 ms, then
				// shrink to 1.0 between 250 and 600 ms, and fade out from 4000 ms. The 1 ms dummy
				// action at 4000 ms is what UpdateBonus and UpdateTransitionOutOfFreeSpinMode wait
				// for.
				pSprite_DarkOverlay.QueueFade(timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 0f, 0.85f, 100f);
				pSprite_TextFSAwarded.SetMidPosition(.5f, 144f / 720f);
				pSprite_TextTally.SetFadeLevel(0f);
				// The amount shown is the free-spin win plus iFreeSpinWinOffset, formatted like
				// the other credit texts.
				pSprite_TextTally.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));

				pSprite_ForDragDummySprite.QueuePlaySound (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, pSample_ColossalWonderlandBonusEnd, false);

				pSprite_TallyBox.QueueScale (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 0f, 1.2f, 250f);
				pSprite_CreditsWon.QueueScale (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 0f, 1.2f, 250f);
				pSprite_TextTally.QueueScale (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 0f, 1.2f, 250f);

				pSprite_TallyBox.QueueFade (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 0f, 1f, 250f);
				pSprite_CreditsWon.QueueFade (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 0f, 1f, 250f);
				pSprite_TextTally.QueueFade (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 0f, 1f, 250f);

				timeOfLastStateUpdateRelativeToPhantomGetTimeMS += 250f;

				pSprite_TallyBox.QueueScale (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 1.2f, 1f, 350f);
				pSprite_CreditsWon.QueueScale (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 1.2f, 1f, 350f);
				pSprite_TextTally.QueueScale (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 1.2f, 1f, 350f);

				// Jumps the cursor from 250 ms to 4000 ms (250 + 3750).
				timeOfLastStateUpdateRelativeToPhantomGetTimeMS += 3750;
				pSprite_TransitionDummy.QueueDummyAction (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 1f);

				pSprite_TallyBox.QueueFade (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 1f, 0f, 500f);
				pSprite_CreditsWon.QueueFade (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 1f, 0f, 500f);
				pSprite_TextTally.QueueFade (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 1f, 0f, 250f);
				StopFreeSpinMusic ();

			}
			else if(GetCurrentBonusID() == CW_MY_RETRIG)
			{
				// Retrigger: the banner and spin count fade in over 250 ms and out from 2000 ms.
				// The award, from the same table as the first trigger (for example 8 spins for 3
				// reels), is added to the remaining spins. A 4000 ms dummy action holds
				// UpdateBonus before it continues.
				pSample_ZBELL_03a2.Play();

				pSprite_MoreFreeSpins.QueueFade(timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 0f, 1f, 250f);
				pSprite_MoreFreeSpins.QueueFade(timeOfLastStateUpdateRelativeToPhantomGetTimeMS + 2000, 1f, 0f, 250f);

				pSprite_TextFSAwarded.SetText(GetForDragFreeSpinsWon().ToString());
				pSprite_TextFSAwarded.SetMidPosition(.5f, 0.31f);
				pSprite_TextFSAwarded.QueueFade(timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 0f, 1f, 250f);
				pSprite_TextFSAwarded.QueueFade(timeOfLastStateUpdateRelativeToPhantomGetTimeMS + 2000, 1f, 0f, 250f);

				// GetForDragFreeSpinsWon is read twice; both calls see the same counter, so the
				// text and the award agree.
				AdjustNumberOfFreeSpins(GetForDragFreeSpinsWon(), true);
				pSprite_ForDragDummySprite.QueueDummyAction(timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 4000f);
			}
		}

		/// <summary>
		/// Ticks the reel covers and their timers before the base update, so a fill queued before a
		/// bonus still completes while the bonus plays.
		/// </summary>
		public override void UpdateBonus()
		{
			UpdateGameOverlayLayer();
			base.UpdateBonus();
			if(GetCurrentBonusID() == CW_MY_ON_REELS)
			{

			}
			else if(GetCurrentBonusID() == CW_MY_BONUS_FS)
			{

			}
			else if(GetCurrentBonusID() == CW_MY_TRANS_IN)
			{

			}
			else if(GetCurrentBonusID() == CW_MY_TRANS_OUT)
			{
				// Continues only after the tally's 4000 ms dummy action has finished.
				if(pSprite_TransitionDummy.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
			else if(GetCurrentBonusID() == CW_MY_RETRIG)
			{
				if(pSprite_ForDragDummySprite.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
		}

		public override string GetTriggeredBonusText()
		{
			return string.Empty;
		}

		/// <summary>
		/// Called as each reel stops. It updates bonusSymbolsLanded and starts landing animations,
		/// decides whether to anticipate the next reel, and bumps the trigger counter and plays its
		/// sound. It then tracks fully wild main reels and, when reel 4 lands during free spins,
		/// queues wild fills and sets the shrinking-wild delays. The base handler runs last.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row)
		{
			int i;
			float timeOfLastStateUpdateRelativeToPhantomGetTimeMS = PhantomUtil.PhantomGetTimeMS();
			bool bAnticipateReel = false;


			// Reels 7 and 9 skip the landing count unless enough bonus reels have already landed:
			// one before reel 7, two before reel 9.
			if (bonusSymbolsLanded < 1 && reel == 7)
			{
			}
			else
			if (bonusSymbolsLanded < 2 && reel == 9)
			{
			}
			else
			if (GetNumberOfSymbolsOnReelIgnoringOverlays (reel, CW_SYMBOL_BONUS_TOP, false) > 0 || GetNumberOfSymbolsOnReelIgnoringOverlays (reel, CW_SYMBOL_BONUS_BOT, false) > 0
				|| GetNumberOfSymbolsOnReelIgnoringOverlays (reel, CW_SYMBOL_COL_BONUS_TOP, false) > 0 || GetNumberOfSymbolsOnReelIgnoringOverlays (reel, CW_SYMBOL_COL_BONUS_BOT, false) > 0
				|| GetNumberOfSymbolsOnReelIgnoringOverlays (reel, CW_SYMBOL_FS_BONUS_TOP, false) > 0 || GetNumberOfSymbolsOnReelIgnoringOverlays (reel, CW_SYMBOL_FS_BONUS_BOT, false) > 0
				|| GetNumberOfSymbolsOnReelIgnoringOverlays (reel, CW_SYMBOL_COL_FS_BONUS_TOP, false) > 0 || GetNumberOfSymbolsOnReelIgnoringOverlays (reel, CW_SYMBOL_COL_FS_BONUS_BOT, false) > 0)
			{
				bonusSymbolsLanded++;

				// Anticipation of reel 5 starts as soon as reel 4 lands with at least two bonus
				// reels counted.
				if (bonusSymbolsLanded >= 2) 
				{
					if (reel == 4)
						bAnticipateReel = true;
				}


				//animate bonus landing sequences on either the small or the colossal reels
				int limitLoop = 4;	//small
				// Rows 1-4 on a main reel, rows 1-12 on a colossal reel.
				if (reel >= 5)
					limitLoop = 4*3;	//colossal

				// gameReel is both the reel read and the sprite column. After each bonus hit it
				// moves one reel to the right, except on reel 9, where the row index skips ahead
				// instead. As a result, a top-and-bottom bonus on reel 9 starts one animation, not
				// two.
				int gameReel = reel;
				for (int j = 1; j <= limitLoop; ++j)
				{
					int y = GetSymbolImageIndex (gameReel, j);

					if (SymbolIsBonus(y))
					{
						if (!bInstaSpinsEnabled)
						{
						// Plays the landing animation in both the main and colossal sprite arrays
						// at this cell, then fades it out over 250 ms starting 23 / 16 * 1000 =
						// 1437.5 ms later. RenderSymbolOverlayLayer clips each array to its own
						// reel area.
						pSprite_Main_BonusLandingAnim [gameReel, j].SetFadeLevel (1f);
						// CW_SYMBOL_CLUB contributes its value, 22, to this call, so changing that
						// symbol constant would change the animation.
						pSprite_Main_BonusLandingAnim [gameReel, j].QueueTileMapAnimation (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 0, CW_SYMBOL_CLUB, 16f);
						pSprite_Main_BonusLandingAnim [gameReel, j].QueueFade (timeOfLastStateUpdateRelativeToPhantomGetTimeMS + 23.0f / 16.0f * 1000.0f, 0f, 250f);

						pSprite_Col_BonusLandingAnim [gameReel, j].SetFadeLevel (1f);
						pSprite_Col_BonusLandingAnim [gameReel, j].QueueTileMapAnimation (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 0, CW_SYMBOL_CLUB, 16f);
						pSprite_Col_BonusLandingAnim [gameReel, j].QueueFade (timeOfLastStateUpdateRelativeToPhantomGetTimeMS + 23.0f / 16.0f * 1000.0f, 0f, 250f);
						}

							if (reel != 9)
								gameReel = gameReel + 1;
							if (reel == 9)
								j = j + 1;

						
					}
				}
			} 

			// With two or more bonus reels, a landing on reel 3, 4, 6 or 8 anticipates the reel
			// after it.
			if(bonusSymbolsLanded >= 2)
			{
				if( reel == 3 ||
					reel == 4 ||
					reel == 6 ||
					reel == 8 )
				{
					bAnticipateReel = true;
				}
			}

			// The trigger counter grows once per eligible reel with a landed bonus, and its new
			// value picks the sound. Reels 0-6 always play, reel 7 only from a count of 2, and
			// reel 9 only from a count of 3. For example, bonuses on reels 0, 2 and 5 play slots
			// 1, 2 and 3.
			if (DidABonusSymbolLand(reel))
			{
				m_nBonusTriggerSoundsPlayed++;

				if (reel <= 6)
				{
					pSample_BonusTrigArray [m_nBonusTriggerSoundsPlayed].Play ();
				} 
				else if(reel == 7 && m_nBonusTriggerSoundsPlayed >= 2)
				{
					pSample_BonusTrigArray [m_nBonusTriggerSoundsPlayed].Play ();
				}
				else if(reel == 9 && m_nBonusTriggerSoundsPlayed >= 3)
				{
					pSample_BonusTrigArray [m_nBonusTriggerSoundsPlayed].Play ();
				}
			}

			if (bAnticipateReel && !bInstaSpinsEnabled) 
			{
				DoReelAnticipation (reel + 1);
			}

			// A main reel counts as fully wild when all four visible rows hold the current wild.
			if (reel < 5 && GetNumberOfSymbolsOnReel (reel, GetWildSymbol(), true) == 4) 
			{
				bFullReelWild [reel] = true;
			}

			//Full reel wild stuff...
			if (reel <= 3) 
			{
				// Counts fully wild reels among those landed so far (reels 0 to reel); with two or
				// more, the next reel is anticipated. For example, full wilds on reels 0 and 2
				// anticipate reel 3 when reel 2 lands, and reel 4 when reel 3 lands.
				int numFullReelWilds = 0;
				for (i = 0; i <= reel; i++) 
				{
					if (bFullReelWild [i] == true) 
					{
						numFullReelWilds++;
					}
				}
				if (numFullReelWilds > 1) 
				{
					if(!bInstaSpinsEnabled)
					{
						DoReelAnticipation(reel + 1);
					}
				}
			}

			//check for wilds on the main reels and unlock the reel dragging wilds
			if (m_bDoingFreeSpins && reel == 4)
			{
				// Runs when reel 4 lands in free spins, and only if some main reel is partly wild
				// (1-3 free-spin wilds). Each reel with at least one free-spin wild gets a cover
				// animation, a 700 ms timer and a fill flag, each starting 500 ms after the
				// previous one. For example, wilds on reels 1 and 3 start at 0 and 500 ms and
				// leave timeOffset at 1000, so the nudge and transfer delays become 1500 ms.
				float timeOffset = 0f;
				bool bAllSpinsComplete = false;
				bAllSpinsComplete = CanWeNudgeOnAtLeastOneReel();
				for (int j = 0; j < 5 && bAllSpinsComplete; j++) 
				{
					float timeOffsetCycle = 0f;
					int numWildsToFillReel = GetNumberOfSymbolsOnReel (j, GetFSWildSymbol (), true);

					//wild fill loop
					if (numWildsToFillReel > 0) 
					{
						if (!bInstaSpinsEnabled) 
						{
							// A wild in row 1 selects the flipped Down cover; otherwise the Up
							// cover plays.
							if (GetSymbolImageIndex (j, 1) == GetWildSymbol ()) 
							{
								pSprite_ReelCoverDown [j].QueueFade (timeOfLastStateUpdateRelativeToPhantomGetTimeMS + timeOffset, 0f, 1f, 1f);
								pSprite_ReelCoverDown [j].QueueStartAnimation (timeOfLastStateUpdateRelativeToPhantomGetTimeMS + timeOffset);
								pSprite_DummySprite.QueuePlaySound (timeOfLastStateUpdateRelativeToPhantomGetTimeMS + timeOffset, pSample_ColossalWonderlandBonusOpen, false);
								// 26f / 19f * 1000f is about 1368 ms; at that point the cover
								// stops and fades out over 50 ms.
								timeOffsetCycle = 26f / 19f * 1000f;
								pSprite_ReelCoverDown [j].QueueStopAnimation (timeOfLastStateUpdateRelativeToPhantomGetTimeMS + timeOffsetCycle + timeOffset);
								pSprite_ReelCoverDown [j].QueueFade (timeOfLastStateUpdateRelativeToPhantomGetTimeMS + timeOffsetCycle + timeOffset, 1f, 0f, 50f);
							} else 
							{
								pSprite_ReelCoverUp [j].QueueFade (timeOfLastStateUpdateRelativeToPhantomGetTimeMS + timeOffset, 0f, 1f, 1f);
								pSprite_ReelCoverUp [j].QueueStartAnimation (timeOfLastStateUpdateRelativeToPhantomGetTimeMS + timeOffsetCycle + timeOffset);
								pSprite_DummySprite.QueuePlaySound (timeOfLastStateUpdateRelativeToPhantomGetTimeMS + timeOffset, pSample_ColossalWonderlandBonusOpen, false);
								timeOffsetCycle = 26f / 19f * 1000f;
								pSprite_ReelCoverUp [j].QueueStopAnimation (timeOfLastStateUpdateRelativeToPhantomGetTimeMS + timeOffsetCycle + timeOffset);
								pSprite_ReelCoverUp [j].QueueFade (timeOfLastStateUpdateRelativeToPhantomGetTimeMS + timeOffsetCycle + timeOffset, 1f, 0f, 50f);
							}
							// The 700 ms timer that UpdateGameOverlayLayer waits on before
							// rewriting rows 1-4 of reel j.
							pSprite_ReelCoverTimer [j].QueueDummyAction (timeOfLastStateUpdateRelativeToPhantomGetTimeMS + timeOffset, 700f);
						}

						// Set even in insta mode, where no cover or timer is queued.
						bNeedToChangeSymbols [j] = true;

						timeOffset = timeOffset + 500f;

						// Overwritten for each filled reel, so the last reel wins: timeOffset +
						// 500 after the final increment.
						SetNudgeDelayAmount (timeOffset + 500f);
						SetDelayTimeForTransferingSymbols (bInstaSpinsEnabled ? 5f : timeOffset + 500f);
					}	//eof onboard wild if

				} //eof dragable reel loop


				//shrinking wilds effects when all reels have landed at least once
				for (int j = 0; j < 5; ++j)
				{
					// Every shrinking wild waits the transfer delay plus 500 ms, for example 2000
					// ms after the 1500 ms case above. This loop runs on every free-spin landing
					// of reel 4, even when no fill was queued, and then reuses the delay stored
					// previously.
					for (int k = 0; k < 12; ++k)
					{
						shrinkingWilds[j, k].SetDelayTime(GetDelayTimeForTransferingSymbols() + 500f);	//for delay deployment
					}
				}
			}

			base.HandleReelLandedEvent(reel, row);
		}

		/// <summary>
		/// Virtual accessors around timeToDelayTransferingSymbols, so a subclass can supply a
		/// different delay.
		/// </summary>
		public virtual void SetDelayTimeForTransferingSymbols(float timeToDelay)
		{
			timeToDelayTransferingSymbols = timeToDelay;
		}

		public virtual float GetDelayTimeForTransferingSymbols()
		{
			return timeToDelayTransferingSymbols;
		}

		/// <summary>
		/// Returns true as soon as one main reel holds 1 to 3 free-spin wilds; reels with none or
		/// with all four do not qualify. For example, counts 0, 4, 2, 0, 0 give true because of
		/// reel 2.
		/// </summary>
		public bool CanWeNudgeOnAtLeastOneReel()
		{
			int w = 0;
			bool bWeCanNudgeOnAReel = false;
			for (w = 0; w < 5; w++)
			{
				int numWildsToFillReel = GetNumberOfSymbolsOnReel (w, GetFSWildSymbol (), true);
				if (numWildsToFillReel > 0 && numWildsToFillReel < 4)
				{
					bWeCanNudgeOnAReel = true;
					break;
				}
			}

			return bWeCanNudgeOnAReel;
		}

		/// <summary>
		/// Every payline pays at multiplier 1.
		/// </summary>
		public override int GetMultiplierForPayline(int payline)
		{
			return 1;
		}

		/// <summary>
		/// Scatter pay for the bonus symbols of the current mode. Each reel adds 1 if it shows a
		/// main bonus part and 1 more if it shows a colossal bonus part, and the total is clamped
		/// to 5. The pay for the bonus top at that count, times the total bet, becomes a
		/// specific-symbols winning line. For example, bonus parts on reels 0, 2, 5 and 7 give
		/// count 4.
		/// </summary>
		public override void SetScatterPayout()
		{

			WinningLineInfo pw = new WinningLineInfo();
			int count = 0;
			int numReels = m_iTotalNumberOfReels;
			for (int w = 0; w < m_iTotalNumberOfReels; w++)
			{
				if (GetNumberOfSymbolsOnReelIgnoringOverlays (w, GetBonusSymbolTop(), false) + GetNumberOfSymbolsOnReelIgnoringOverlays (w, GetBonusSymbolBottom(), false) > 0)
					count++;

				if (GetNumberOfSymbolsOnReelIgnoringOverlays (w, GetColossalBonusSymbolTop(), false) + GetNumberOfSymbolsOnReelIgnoringOverlays (w, GetColossalBonusSymbolBottom(), false) > 0)
					count++;
			}

			// Clamped to 0-5, so six bonus reels pay like five.
			count = Mathf.Clamp(count,0,5);
			long payout = GetSymbolPayout (GetBonusSymbolTop (), count) * GetTotalBetAmount (false);
			if (payout > 0) 
			{
				pw.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				pw.paylineIndex = -1;
				pw.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor (m_eSlotType);
				// The payout is scaled further by the payout multiplier and by m_iPowerMultiplier.
				pw.creditsWon = payout * GetMultiplierForPayout () * m_iPowerMultiplier;
				pw.winningSymbolCount = count;
				pw.ClearWinningSymbols ();
				pw.AddWinningSymbol (GetBonusSymbolTop ());

				for (int reel = 0; reel < numReels; reel++) 
				{
					bool bAddSymbolToLine = false;
					int numRows = SlotUtilityFunctions.GetSlotRowCount (m_eSlotType) + 1;
					if(reel > 4)
						numRows = SlotUtilityFunctions.GetColossalSlotRowCount (m_eSlotType) + 1;

					// Stops at the first bonus row of a reel, so each reel adds one highlighted
					// position even when both the top and bottom parts show.
					for (int row = 1; !bAddSymbolToLine && row < numRows; ++row) 
					{
						int symbolType = GetSymbolImageIndexIgnoringOverlays(reel, row);
						if ( symbolType == GetBonusSymbolTop () || 
							symbolType == GetBonusSymbolBottom () || 
							symbolType == GetColossalBonusSymbolTop () || 
							symbolType == GetColossalBonusSymbolBottom () ) 
						{
							bAddSymbolToLine = true; 
							pw.AddSymbolOfInterest (reel, row);
						}
					}
				}

				pw.text = GetScatterPaidText (pw.creditsWon);
				AddWinningLine (pw);

				// Broadcast after the line is added, carrying the count, the mode and the credits
				// won.
				SlotEventDispatcher.Broadcast (new SlotEventScatterPay (count, m_bDoingFreeSpins, pw.creditsWon));
			}
		}

		/// <summary>
		/// Defines interchangeable groups for line evaluation: girls A-D and wolves A-D with their
		/// free-spin copies, and girls A-H and wolves A-H of both colossal blocks. It returns true
		/// only for a different member of the same group, for example GIRL_B with GIRL_D. A symbol
		/// paired with itself, symbols from different blocks, and every other control symbol give
		/// false.
		/// </summary>
		public override bool SymbolCountsAsSymbol(int controlSymbol, int candidateSymbol)
		{
			switch(controlSymbol)
			{
				case CW_SYMBOL_GIRL_A:
					{
						if(candidateSymbol == CW_SYMBOL_GIRL_B || candidateSymbol == CW_SYMBOL_GIRL_C || candidateSymbol == CW_SYMBOL_GIRL_D)
						{
							return true;
						}
						return false;
					}
				case CW_SYMBOL_GIRL_B:
					{
						if(candidateSymbol == CW_SYMBOL_GIRL_A || candidateSymbol == CW_SYMBOL_GIRL_C || candidateSymbol == CW_SYMBOL_GIRL_D)
						{
							return true;
						}
						return false;
					}
				case CW_SYMBOL_GIRL_C:
					{
						if(candidateSymbol == CW_SYMBOL_GIRL_A || candidateSymbol == CW_SYMBOL_GIRL_B || candidateSymbol == CW_SYMBOL_GIRL_D)
						{
							return true;
						}
						return false;
					}
				case CW_SYMBOL_GIRL_D:
					{
						if(candidateSymbol == CW_SYMBOL_GIRL_A || candidateSymbol == CW_SYMBOL_GIRL_B || candidateSymbol == CW_SYMBOL_GIRL_C)
						{
							return true;
						}
						return false;
					}

				case CW_SYMBOL_FS_GIRL_A:
				{
					if(candidateSymbol == CW_SYMBOL_FS_GIRL_B || candidateSymbol == CW_SYMBOL_FS_GIRL_C || candidateSymbol == CW_SYMBOL_FS_GIRL_D)
					{
						return true;
					}
					return false;
				}
				case CW_SYMBOL_FS_GIRL_B:
				{
					if(candidateSymbol == CW_SYMBOL_FS_GIRL_A || candidateSymbol == CW_SYMBOL_FS_GIRL_C || candidateSymbol == CW_SYMBOL_FS_GIRL_D)
					{
						return true;
					}
					return false;
				}
				case CW_SYMBOL_FS_GIRL_C:
				{
					if(candidateSymbol == CW_SYMBOL_FS_GIRL_A || candidateSymbol == CW_SYMBOL_FS_GIRL_B || candidateSymbol == CW_SYMBOL_FS_GIRL_D)
					{
						return true;
					}
					return false;
				}
				case CW_SYMBOL_FS_GIRL_D:
				{
					if(candidateSymbol == CW_SYMBOL_FS_GIRL_A || candidateSymbol == CW_SYMBOL_FS_GIRL_B || candidateSymbol == CW_SYMBOL_FS_GIRL_C)
					{
						return true;
					}
					return false;
				}

			case CW_SYMBOL_WOLF_A:
				{
					if(candidateSymbol == CW_SYMBOL_WOLF_B || candidateSymbol == CW_SYMBOL_WOLF_C || candidateSymbol == CW_SYMBOL_WOLF_D)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_WOLF_B:
				{
					if(candidateSymbol == CW_SYMBOL_WOLF_A || candidateSymbol == CW_SYMBOL_WOLF_C || candidateSymbol == CW_SYMBOL_WOLF_D)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_WOLF_C:
				{
					if(candidateSymbol == CW_SYMBOL_WOLF_A || candidateSymbol == CW_SYMBOL_WOLF_B || candidateSymbol == CW_SYMBOL_WOLF_D)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_WOLF_D:
				{
					if(candidateSymbol == CW_SYMBOL_WOLF_A || candidateSymbol == CW_SYMBOL_WOLF_B || candidateSymbol == CW_SYMBOL_WOLF_C)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_FS_WOLF_A:
				{
					if(candidateSymbol == CW_SYMBOL_FS_WOLF_B || candidateSymbol == CW_SYMBOL_FS_WOLF_C || candidateSymbol == CW_SYMBOL_FS_WOLF_D)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_FS_WOLF_B:
				{
					if(candidateSymbol == CW_SYMBOL_FS_WOLF_A || candidateSymbol == CW_SYMBOL_FS_WOLF_C || candidateSymbol == CW_SYMBOL_FS_WOLF_D)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_FS_WOLF_C:
				{
					if(candidateSymbol == CW_SYMBOL_FS_WOLF_A || candidateSymbol == CW_SYMBOL_FS_WOLF_B || candidateSymbol == CW_SYMBOL_FS_WOLF_D)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_FS_WOLF_D:
				{
					if(candidateSymbol == CW_SYMBOL_FS_WOLF_A || candidateSymbol == CW_SYMBOL_FS_WOLF_B || candidateSymbol == CW_SYMBOL_FS_WOLF_C)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_GIRL_A:
				{
					if(candidateSymbol == CW_SYMBOL_COL_GIRL_B || candidateSymbol == CW_SYMBOL_COL_GIRL_C || candidateSymbol == CW_SYMBOL_COL_GIRL_D || 
						candidateSymbol == CW_SYMBOL_COL_GIRL_E || candidateSymbol == CW_SYMBOL_COL_GIRL_F || candidateSymbol == CW_SYMBOL_COL_GIRL_G ||
						candidateSymbol == CW_SYMBOL_COL_GIRL_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_GIRL_B:
				{
					if(candidateSymbol == CW_SYMBOL_COL_GIRL_A || candidateSymbol == CW_SYMBOL_COL_GIRL_C || candidateSymbol == CW_SYMBOL_COL_GIRL_D || 
						candidateSymbol == CW_SYMBOL_COL_GIRL_E || candidateSymbol == CW_SYMBOL_COL_GIRL_F || candidateSymbol == CW_SYMBOL_COL_GIRL_G ||
						candidateSymbol == CW_SYMBOL_COL_GIRL_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_GIRL_C:
				{
					if(candidateSymbol == CW_SYMBOL_COL_GIRL_B || candidateSymbol == CW_SYMBOL_COL_GIRL_A || candidateSymbol == CW_SYMBOL_COL_GIRL_D || 
						candidateSymbol == CW_SYMBOL_COL_GIRL_E || candidateSymbol == CW_SYMBOL_COL_GIRL_F || candidateSymbol == CW_SYMBOL_COL_GIRL_G ||
						candidateSymbol == CW_SYMBOL_COL_GIRL_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_GIRL_D:
				{
					if(candidateSymbol == CW_SYMBOL_COL_GIRL_B || candidateSymbol == CW_SYMBOL_COL_GIRL_C || candidateSymbol == CW_SYMBOL_COL_GIRL_A || 
						candidateSymbol == CW_SYMBOL_COL_GIRL_E || candidateSymbol == CW_SYMBOL_COL_GIRL_F || candidateSymbol == CW_SYMBOL_COL_GIRL_G ||
						candidateSymbol == CW_SYMBOL_COL_GIRL_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_GIRL_E:
				{
					if(candidateSymbol == CW_SYMBOL_COL_GIRL_B || candidateSymbol == CW_SYMBOL_COL_GIRL_C || candidateSymbol == CW_SYMBOL_COL_GIRL_D || 
						candidateSymbol == CW_SYMBOL_COL_GIRL_A || candidateSymbol == CW_SYMBOL_COL_GIRL_F || candidateSymbol == CW_SYMBOL_COL_GIRL_G ||
						candidateSymbol == CW_SYMBOL_COL_GIRL_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_GIRL_F:
				{
					if(candidateSymbol == CW_SYMBOL_COL_GIRL_B || candidateSymbol == CW_SYMBOL_COL_GIRL_C || candidateSymbol == CW_SYMBOL_COL_GIRL_D || 
						candidateSymbol == CW_SYMBOL_COL_GIRL_E || candidateSymbol == CW_SYMBOL_COL_GIRL_A || candidateSymbol == CW_SYMBOL_COL_GIRL_G ||
						candidateSymbol == CW_SYMBOL_COL_GIRL_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_GIRL_G:
				{
					if(candidateSymbol == CW_SYMBOL_COL_GIRL_B || candidateSymbol == CW_SYMBOL_COL_GIRL_C || candidateSymbol == CW_SYMBOL_COL_GIRL_D || 
						candidateSymbol == CW_SYMBOL_COL_GIRL_E || candidateSymbol == CW_SYMBOL_COL_GIRL_F || candidateSymbol == CW_SYMBOL_COL_GIRL_A ||
						candidateSymbol == CW_SYMBOL_COL_GIRL_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_GIRL_H:
				{
					if(candidateSymbol == CW_SYMBOL_COL_GIRL_B || candidateSymbol == CW_SYMBOL_COL_GIRL_C || candidateSymbol == CW_SYMBOL_COL_GIRL_D || 
						candidateSymbol == CW_SYMBOL_COL_GIRL_E || candidateSymbol == CW_SYMBOL_COL_GIRL_F || candidateSymbol == CW_SYMBOL_COL_GIRL_G ||
						candidateSymbol == CW_SYMBOL_COL_GIRL_A)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_WOLF_A:
				{
					if(candidateSymbol == CW_SYMBOL_COL_WOLF_B || candidateSymbol == CW_SYMBOL_COL_WOLF_C || candidateSymbol == CW_SYMBOL_COL_WOLF_D || 
						candidateSymbol == CW_SYMBOL_COL_WOLF_E || candidateSymbol == CW_SYMBOL_COL_WOLF_F || candidateSymbol == CW_SYMBOL_COL_WOLF_G ||
						candidateSymbol == CW_SYMBOL_COL_WOLF_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_WOLF_B:
				{
					if(candidateSymbol == CW_SYMBOL_COL_WOLF_A || candidateSymbol == CW_SYMBOL_COL_WOLF_C || candidateSymbol == CW_SYMBOL_COL_WOLF_D || 
						candidateSymbol == CW_SYMBOL_COL_WOLF_E || candidateSymbol == CW_SYMBOL_COL_WOLF_F || candidateSymbol == CW_SYMBOL_COL_WOLF_G ||
						candidateSymbol == CW_SYMBOL_COL_WOLF_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_WOLF_C:
				{
					if(candidateSymbol == CW_SYMBOL_COL_WOLF_B || candidateSymbol == CW_SYMBOL_COL_WOLF_A || candidateSymbol == CW_SYMBOL_COL_WOLF_D || 
						candidateSymbol == CW_SYMBOL_COL_WOLF_E || candidateSymbol == CW_SYMBOL_COL_WOLF_F || candidateSymbol == CW_SYMBOL_COL_WOLF_G ||
						candidateSymbol == CW_SYMBOL_COL_WOLF_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_WOLF_D:
				{
					if(candidateSymbol == CW_SYMBOL_COL_WOLF_B || candidateSymbol == CW_SYMBOL_COL_WOLF_C || candidateSymbol == CW_SYMBOL_COL_WOLF_A || 
						candidateSymbol == CW_SYMBOL_COL_WOLF_E || candidateSymbol == CW_SYMBOL_COL_WOLF_F || candidateSymbol == CW_SYMBOL_COL_WOLF_G ||
						candidateSymbol == CW_SYMBOL_COL_WOLF_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_WOLF_E:
				{
					if(candidateSymbol == CW_SYMBOL_COL_WOLF_B || candidateSymbol == CW_SYMBOL_COL_WOLF_C || candidateSymbol == CW_SYMBOL_COL_WOLF_D || 
						candidateSymbol == CW_SYMBOL_COL_WOLF_A || candidateSymbol == CW_SYMBOL_COL_WOLF_F || candidateSymbol == CW_SYMBOL_COL_WOLF_G ||
						candidateSymbol == CW_SYMBOL_COL_WOLF_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_WOLF_F:
				{
					if(candidateSymbol == CW_SYMBOL_COL_WOLF_B || candidateSymbol == CW_SYMBOL_COL_WOLF_C || candidateSymbol == CW_SYMBOL_COL_WOLF_D || 
						candidateSymbol == CW_SYMBOL_COL_WOLF_E || candidateSymbol == CW_SYMBOL_COL_WOLF_A || candidateSymbol == CW_SYMBOL_COL_WOLF_G ||
						candidateSymbol == CW_SYMBOL_COL_WOLF_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_WOLF_G:
				{
					if(candidateSymbol == CW_SYMBOL_COL_WOLF_B || candidateSymbol == CW_SYMBOL_COL_WOLF_C || candidateSymbol == CW_SYMBOL_COL_WOLF_D || 
						candidateSymbol == CW_SYMBOL_COL_WOLF_E || candidateSymbol == CW_SYMBOL_COL_WOLF_F || candidateSymbol == CW_SYMBOL_COL_WOLF_A ||
						candidateSymbol == CW_SYMBOL_COL_WOLF_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_WOLF_H:
				{
					if(candidateSymbol == CW_SYMBOL_COL_WOLF_B || candidateSymbol == CW_SYMBOL_COL_WOLF_C || candidateSymbol == CW_SYMBOL_COL_WOLF_D || 
						candidateSymbol == CW_SYMBOL_COL_WOLF_E || candidateSymbol == CW_SYMBOL_COL_WOLF_F || candidateSymbol == CW_SYMBOL_COL_WOLF_G ||
						candidateSymbol == CW_SYMBOL_COL_WOLF_A)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_GIRL_A:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_GIRL_B || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_C || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_D || 
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_E || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_F || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_G ||
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_GIRL_B:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_GIRL_A || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_C || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_D || 
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_E || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_F || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_G ||
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_GIRL_C:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_GIRL_B || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_A || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_D || 
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_E || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_F || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_G ||
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_GIRL_D:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_GIRL_B || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_C || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_A || 
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_E || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_F || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_G ||
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_GIRL_E:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_GIRL_B || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_C || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_D || 
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_A || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_F || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_G ||
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_GIRL_F:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_GIRL_B || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_C || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_D || 
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_E || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_A || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_G ||
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_GIRL_G:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_GIRL_B || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_C || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_D || 
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_E || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_F || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_A ||
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_GIRL_H:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_GIRL_B || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_C || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_D || 
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_E || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_F || candidateSymbol == CW_SYMBOL_COL_FS_GIRL_G ||
						candidateSymbol == CW_SYMBOL_COL_FS_GIRL_A)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_WOLF_A:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_WOLF_B || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_C || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_D || 
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_E || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_F || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_G ||
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_WOLF_B:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_WOLF_A || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_C || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_D || 
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_E || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_F || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_G ||
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_WOLF_C:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_WOLF_B || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_A || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_D || 
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_E || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_F || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_G ||
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_WOLF_D:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_WOLF_B || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_C || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_A || 
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_E || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_F || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_G ||
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_WOLF_E:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_WOLF_B || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_C || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_D || 
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_A || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_F || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_G ||
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_WOLF_F:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_WOLF_B || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_C || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_D || 
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_E || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_A || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_G ||
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_WOLF_G:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_WOLF_B || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_C || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_D || 
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_E || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_F || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_A ||
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_H)
					{
						return true;
					}
					return false;
				}
			case CW_SYMBOL_COL_FS_WOLF_H:
				{
					if(candidateSymbol == CW_SYMBOL_COL_FS_WOLF_B || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_C || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_D || 
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_E || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_F || candidateSymbol == CW_SYMBOL_COL_FS_WOLF_G ||
						candidateSymbol == CW_SYMBOL_COL_FS_WOLF_A)
					{
						return true;
					}
					return false;
				}

			default:
				{
					return false;
				}
			}
		}


		/// <summary>
		/// Pays for a run of interchangeable pieces: any girl group pays 25, 50 and 250 for counts
		/// 3, 4 and 5, and any wolf group pays 20, 40 and 200. The wolf values 20 and 40 are
		/// written as CW_SYMBOL_SPADE and CW_SYMBOL_COL_GIRL_F, so renumbering those symbols would
		/// change the pays. Other counts and symbols return 0.
		/// </summary>
		public override int GetAnySymbolPay(int symbolType, int count)
		{
			switch(symbolType)
			{
				case CW_SYMBOL_COL_GIRL_A:
				case CW_SYMBOL_COL_GIRL_B:
				case CW_SYMBOL_COL_GIRL_C:
				case CW_SYMBOL_COL_GIRL_D:
				case CW_SYMBOL_COL_GIRL_E:
				case CW_SYMBOL_COL_GIRL_F:
				case CW_SYMBOL_COL_GIRL_G:
				case CW_SYMBOL_COL_GIRL_H:
				case CW_SYMBOL_GIRL_A:
				case CW_SYMBOL_GIRL_B:
				case CW_SYMBOL_GIRL_C:
				case CW_SYMBOL_GIRL_D:
				case CW_SYMBOL_FS_GIRL_A:
				case CW_SYMBOL_FS_GIRL_B:
				case CW_SYMBOL_FS_GIRL_C:
				case CW_SYMBOL_FS_GIRL_D:
					switch(count)
					{
						case 3:
							return 25;
						case 4:
							return 50;	//Colossal pay
						case 5:
							return 250;
						default:
							break;
					}
					break;
				case CW_SYMBOL_COL_WOLF_A:
				case CW_SYMBOL_COL_WOLF_B:
				case CW_SYMBOL_COL_WOLF_C:
				case CW_SYMBOL_COL_WOLF_D:
				case CW_SYMBOL_COL_WOLF_E:
				case CW_SYMBOL_COL_WOLF_F:
				case CW_SYMBOL_COL_WOLF_G:
				case CW_SYMBOL_COL_WOLF_H:
				case CW_SYMBOL_WOLF_A:
				case CW_SYMBOL_WOLF_B:
				case CW_SYMBOL_WOLF_C:
				case CW_SYMBOL_WOLF_D:
				case CW_SYMBOL_FS_WOLF_A:
				case CW_SYMBOL_FS_WOLF_B:
				case CW_SYMBOL_FS_WOLF_C:
				case CW_SYMBOL_FS_WOLF_D:
					switch(count)
					{
						case 3:
							return CW_SYMBOL_SPADE;
						case 4:
							return CW_SYMBOL_COL_GIRL_F;
						case 5:
							return 200;
						default:
							break;
					}
					break;
				case CW_SYMBOL_COL_FS_GIRL_A:
				case CW_SYMBOL_COL_FS_GIRL_B:
				case CW_SYMBOL_COL_FS_GIRL_C:
				case CW_SYMBOL_COL_FS_GIRL_D:
				case CW_SYMBOL_COL_FS_GIRL_E:
				case CW_SYMBOL_COL_FS_GIRL_F:
				case CW_SYMBOL_COL_FS_GIRL_G:
				case CW_SYMBOL_COL_FS_GIRL_H:
					switch(count)
					{
						case 3:
							return 25;
						case 4:
							return 50;	//Colossal pay
						case 5:
							return 250;
						default:
							break;
					}
					break;
				case CW_SYMBOL_COL_FS_WOLF_A:
				case CW_SYMBOL_COL_FS_WOLF_B:
				case CW_SYMBOL_COL_FS_WOLF_C:
				case CW_SYMBOL_COL_FS_WOLF_D:
				case CW_SYMBOL_COL_FS_WOLF_E:
				case CW_SYMBOL_COL_FS_WOLF_F:
				case CW_SYMBOL_COL_FS_WOLF_G:
				case CW_SYMBOL_COL_FS_WOLF_H:
					switch(count)
					{
						case 3:
							return CW_SYMBOL_SPADE;
						case 4:
							return CW_SYMBOL_COL_GIRL_F;
						case 5:
							return 200;
						default:
							break;
					}
					break;
				default:
					break;
			}
			return 0;
		}

		/// <summary>
		/// Ranks base girls 0 and base wolves 1; every other id, including the colossal and
		/// free-spin copies, returns -1.
		/// </summary>
		public override int GetAnyPaySymbolRank(int payingSymbolType)
		{
			switch(payingSymbolType)
			{
				case CW_SYMBOL_GIRL_A:
				case CW_SYMBOL_GIRL_B:
				case CW_SYMBOL_GIRL_C:
				case CW_SYMBOL_GIRL_D:
					return 0;
				case CW_SYMBOL_WOLF_A:
				case CW_SYMBOL_WOLF_B:
				case CW_SYMBOL_WOLF_C:
				case CW_SYMBOL_WOLF_D:
					return 1;
				default:
					break;
			}
			return -1;
		}

		/// <summary>
		/// Outside free spins, it defers to the base. In free spins it grades the win per line into
		/// a level from 1 to 16, adjusts the level by the bet, picks a music fade-in delay for that
		/// level, and starts the credit counter from the free-spin win so far.
		/// </summary>
		public override void PlayPayingOutSound()
		{
			if(m_bDoingFreeSpins == false)
			{
				base.PlayPayingOutSound();
			}
			else
			{
				// For example, a total win of 30000 with 100 per line gives 300, which is above
				// 281 and not above 520, so the level is 10, the value of CW_SYMBOL_WOLF_C.
				long currentWinInCents = GetTotalWinAmount() / m_iBetPerLine;
				int simulatedTopBankroll;
				if(currentWinInCents > 10000000)
					simulatedTopBankroll = CW_SYMBOL_AXEMAN;
				else if(currentWinInCents > 1500)
					simulatedTopBankroll = 15;
				else if(currentWinInCents > 1250)
					simulatedTopBankroll = 14;
				else if(currentWinInCents > 1000)
					simulatedTopBankroll = 13;
				else if(currentWinInCents > 800)
					simulatedTopBankroll = 12;
				else if(currentWinInCents > 520)
					simulatedTopBankroll = CW_SYMBOL_WOLF_D;
				else if(currentWinInCents > 281)
					simulatedTopBankroll = CW_SYMBOL_WOLF_C;
				else if(currentWinInCents > 241)
					simulatedTopBankroll = 9;
				else if(currentWinInCents > 201)
					simulatedTopBankroll = 8;
				else if(currentWinInCents > 161)
					simulatedTopBankroll = 6;
				else if(currentWinInCents > 129)
					simulatedTopBankroll = 5;
				else if(currentWinInCents > 97)
					simulatedTopBankroll = 4;
				else if(currentWinInCents > 65)
					simulatedTopBankroll = 3;
				else if(currentWinInCents > 41)
					simulatedTopBankroll = 2;
				else
					simulatedTopBankroll = 1;

				// A total bet (bet per line x 100 lines) above two thirds of 100 x the maximum bet
				// per line raises the level by one; a total bet below one third lowers it by one.
				// The clamp that follows keeps the level between 1 and 16 (CW_SYMBOL_AXEMAN).
				if(m_iBetPerLine * m_iPaylinesBetCount > ((float)m_iNumberOfPaylines) * ((float)GetMaxBetPerLine()) * 2.0f/3.0f)
				{
					simulatedTopBankroll += 1;
				}
				else if(m_iBetPerLine * m_iPaylinesBetCount < ((float)m_iNumberOfPaylines) * ((float)GetMaxBetPerLine()) * 1.0f/3.0f)
				{
					simulatedTopBankroll -= 1;
				}

				if(simulatedTopBankroll <= 0)
				{
					simulatedTopBankroll = 1;
				}
				else if(simulatedTopBankroll > CW_SYMBOL_AXEMAN)
				{
					simulatedTopBankroll = CW_SYMBOL_AXEMAN;
				}

				// Delay tables keyed by level: for example, level 10 waits 3700 ms and level 16
				// waits 28000 ms, while a big win always uses 15500 ms.
				if(bShowingBigWin == false && m_bDoingFreeSpins == false)
				{
					switch(simulatedTopBankroll)
					{
					case 1:
					default:
						m_fFreeSpinsMusicFadeInDelay = 0f;
						break;
					case 2:
						m_fFreeSpinsMusicFadeInDelay = 0f;
						break;
					case 3:
						m_fFreeSpinsMusicFadeInDelay = 450;
						break;
					case 4:
						m_fFreeSpinsMusicFadeInDelay = 900;
						break;
					case 5:
						m_fFreeSpinsMusicFadeInDelay = 1200;
						break;
					case 6:
						m_fFreeSpinsMusicFadeInDelay = 1500;
						break;
					case 7:
						m_fFreeSpinsMusicFadeInDelay = 2400;
						break;
					case 8:
						m_fFreeSpinsMusicFadeInDelay = 2800;
						break;
					case 9:
						m_fFreeSpinsMusicFadeInDelay = 3500;
						break;
					case 10:
						m_fFreeSpinsMusicFadeInDelay = 3700;
						break;
					case 11:
						m_fFreeSpinsMusicFadeInDelay = 5400;
						break;
					case 12:
						m_fFreeSpinsMusicFadeInDelay = 6800;
						break;
					case 13:
						m_fFreeSpinsMusicFadeInDelay = 9800;
						break;
					case 14:
						m_fFreeSpinsMusicFadeInDelay = 15500;
						break;
					case 15:
						m_fFreeSpinsMusicFadeInDelay = 22250;
						break;
					case 16:
						m_fFreeSpinsMusicFadeInDelay = 28000;
						break;
					case 17:
						m_fFreeSpinsMusicFadeInDelay = 34000;
						break;
					case 18:
						m_fFreeSpinsMusicFadeInDelay = 39500;
						break;
					case 19:
                        m_fFreeSpinsMusicFadeInDelay = 48000;
						break;
					}
				}
				else if(bShowingBigWin == false && m_bDoingFreeSpins == true)
				{
					switch(simulatedTopBankroll)
					{
					case 1:
					default:
						m_fFreeSpinsMusicFadeInDelay = 25f;
						break;
					case 2:
						m_fFreeSpinsMusicFadeInDelay = 25f;
						break;
					case 3:
						m_fFreeSpinsMusicFadeInDelay = 450;
						break;
					case 4:
						m_fFreeSpinsMusicFadeInDelay = 900;
						break;
					case 5:
						m_fFreeSpinsMusicFadeInDelay = 1200;
						break;
					case 6:
						m_fFreeSpinsMusicFadeInDelay = 1500;
						break;
					case 7:
						m_fFreeSpinsMusicFadeInDelay = 2400;
						break;
					case 8:
						m_fFreeSpinsMusicFadeInDelay = 2800;
						break;
					case 9:
						m_fFreeSpinsMusicFadeInDelay = 3500;
						break;
					case 10:
						m_fFreeSpinsMusicFadeInDelay = 3700;
						break;
					case 11:
						m_fFreeSpinsMusicFadeInDelay = 5400;
						break;
					case 12:
						m_fFreeSpinsMusicFadeInDelay = 6800;
						break;
					case 13:
						m_fFreeSpinsMusicFadeInDelay = 9800;
						break;
					case 14:
						m_fFreeSpinsMusicFadeInDelay = 15500;
						break;
					case 15:
						m_fFreeSpinsMusicFadeInDelay = 22250;
						break;
					case 16:
						m_fFreeSpinsMusicFadeInDelay = 28000;
						break;
					case 17:
						m_fFreeSpinsMusicFadeInDelay = 34000;
						break;
					case 18:
						m_fFreeSpinsMusicFadeInDelay = 39500;
						break;
					case 19:
						m_fFreeSpinsMusicFadeInDelay = 48000;
						break;
					}
				}
				else if(bShowingBigWin == true)
				{
					m_fFreeSpinsMusicFadeInDelay = 15500;
				}

				if(bShowingBigWin == false)
				{
					// Payout music fades in over 25 unless a big win is showing.
					payoutMusic.SetFadeIn(25);
				}
				// Start time, start value and target for the credit bang-up; in free spins the
				// start value is the free-spin total won so far.
				m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
				if(m_bDoingFreeSpins == true)
				{
					m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
				}
				else
				{
					m_iCreditCounterStartValue = m_iCredits;
				}
				m_iCreditCounterWinValue = GetTotalWinAmount();
				m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
				m_bShouldDoFreeSpinMusicFadeIn = true;
			}
		}

		/// <summary>
		/// Resets the entry sub-state to its first waiting step each time free spins are triggered.
		/// </summary>
		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();
			m_eSubGameState = (int)ColossalWonderlandTransitionStates.FD_WaitingForEndBonusHighlight;
		}

		/// <summary>
		/// Leaves free spins once the tally's dummy timer from InitBonus has finished, or at once
		/// in insta mode. It fades the overlay, swaps the saved base reels back in, and clears
		/// m_bDoingFreeSpins so the getters return base ids. It then records stats, broadcasts the
		/// end event, restores base reel probabilities and zeroes the pending payout before the
		/// payout check.
		/// </summary>
		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			if(pSprite_TransitionDummy.ActionsComplete() || bInstaSpinsEnabled)
			{
				pSprite_DarkOverlay.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.85f, 0f, 250.0f);
				// Reel swap: the free-spin reels fade out and the saved base reels fade in over 25
				// ms.
				SetReelsToFadeOut(25.0f);
				SetSavedReelsToFadeIn(25.0f);
				m_bDoingFreeSpins = false;
				AdjustFreeSpinStats();
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
				ClearWinningLines();
				InitReelProbs();
				RestoreSavedReels();
				m_i64CreditsToPayout = 0;
				m_iWinAmount = 0;
				StopFreeSpinMusic( );
				
				m_bPaidOutThisSpin = false;
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Drives the free-spin entry one step per call. It waits for the trigger display time,
		/// then starts the transition sheet and an 800 ms timer. Next it switches to the free-spin
		/// reels and shows the award and touch-to-start behind a 1500 ms timer, waits for a mouse
		/// release, and finally starts free spins and hands control to SHOWING_PAYOUTS. Insta mode
		/// passes every wait at once and skips the animations.
		/// </summary>
		public override void UpdateFreeSpinsTriggeredState()
		{
			float timeOfLastStateUpdateRelativeToPhantomGetTimeMS = PhantomUtil.PhantomGetTimeMS();
			if(m_eSubGameState == (int)ColossalWonderlandTransitionStates.FD_WaitingForEndBonusHighlight)
			{
				// fTimeToShowTriggered comes from the queued BonusInformation: 2300 ms normally, 5
				// ms in insta mode.
				if(PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered || bInstaSpinsEnabled)
				{
					if (!bInstaSpinsEnabled) 
					{
						pSprite_TransitionSheet.QueuePlaySound (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, pSample_ColossalWonderlandBonusOpen, false);
						// The sheet animation receives 26 through CW_SYMBOL_BONUS_BOT, plus 14 as
						// its last argument.
						pSprite_TransitionSheet.QueueTileMapAnimation (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 0, CW_SYMBOL_BONUS_BOT, 14);	
						pSprite_TransitionSheet.QueueFade (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 0f, 1f, 50f);				

						// The cursor moves 2000 ms ahead (500 + 1500). Only the
						// pSprite_DummySprite action below uses it, starting at +2000 ms and
						// lasting 2000 + 2 * 625 = 3250 ms.
						timeOfLastStateUpdateRelativeToPhantomGetTimeMS = timeOfLastStateUpdateRelativeToPhantomGetTimeMS + 500f; //transition-sheet waiting period to cover screen
						timeOfLastStateUpdateRelativeToPhantomGetTimeMS = timeOfLastStateUpdateRelativeToPhantomGetTimeMS + 1500f; //transition-sheet waiting period to clear screen

						// 375 + 425 = 800 ms from now; the TransitionReels step waits for this
						// timer.
						pSprite_TransitionDummy.QueueDummyAction (PhantomUtil.PhantomGetTimeMS (), 375f + 425f);

						pSprite_DummySprite.QueueDummyAction (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, 2000f + 2 * 625f);
					}
					m_eSubGameState = (int)ColossalWonderlandTransitionStates.FD_TransitionReels;
				}
			}
			else if(m_eSubGameState == (int)ColossalWonderlandTransitionStates.FD_PopFreeSpinsEarned)
			{
				if(pSprite_DummySprite.ActionsComplete() || bInstaSpinsEnabled)
				{

					m_eSubGameState = (int)ColossalWonderlandTransitionStates.FD_TransitionReels;
				}
			}
			else if(m_eSubGameState == (int)ColossalWonderlandTransitionStates.FD_TransitionReels)
			{
				// Everything queued in this step is timed from the moment the step runs, not from
				// the earlier cursor.
				if(pSprite_TransitionDummy.ActionsComplete() || bInstaSpinsEnabled)
				{
					if (!bInstaSpinsEnabled) 
					{
						// The sheet fades out at +9000 ms and the intro sample starts at +250 ms;
						// a second, earlier fade at +3000 ms over 625 ms is queued below.
						pSprite_TransitionSheet.QueueFade (timeOfLastStateUpdateRelativeToPhantomGetTimeMS+9000f, 1f, 0f, 50f);
						pSprite_DummySprite.QueuePlaySound (timeOfLastStateUpdateRelativeToPhantomGetTimeMS+250f, pSample_Little_Red_Intro, true);
					}

					m_bDoingFreeSpins = true;	//without this, you don't GetFSWildSymbol
					// Idles all symbols, saves the base reels and loads the free-spin
					// probabilities before the reels cross-fade over 50 ms (5 ms in insta mode).
					SetAllSymbolsState(SymbolStates.IDLE);
					ClearWinningLines();
					SetSavedReels();
					InitFreeSpinReelProbs();
					SetSavedReelsToFadeOut(bInstaSpinsEnabled ? 5f : 50f);
					SetReelsToFadeIn(bInstaSpinsEnabled ? 5f : 50f);

					m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
					m_bShouldDoFreeSpinMusicFadeIn = true;

					//Reset Special features
					for(int reel = 0; reel < 5; ++reel)
					{
						// Hides the win sprites for each column; the main-reel index stays within
						// the main row count.
						pBigWinScatter [reel].SetFadeLevel(0f);
						pColossalWinScatter [reel].SetFadeLevel(0f);

						for (int row = 0; row < SlotUtilityFunctions.GetColossalSlotRowCount(m_eSlotType); ++row) 
						{
							if(row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
								pSprite_BigWinSmall [reel,row].SetFadeLevel(0f);
							pSprite_ColossalWinSmall [reel,row].SetFadeLevel(0f);
						}


						// Row 0 stands for the whole column: an active shrinking wild there marks
						// the reel in bSavedShrinkingWilds and deactivates all 12 rows.
						// TransitionOutOfFreeSpins reinstates the column after free spins.
						if (shrinkingWilds [reel, 0].GetIsActive ()) 
						{
							bSavedShrinkingWilds [reel] = true;
							for (int i = 0; i < 12; ++i)
							{
								shrinkingWilds[reel, i].Deactivate();
							}
						}
					}

					if (!bInstaSpinsEnabled) 
					{
						//dissolve screen
						pSprite_TransitionSheet.QueueFade(timeOfLastStateUpdateRelativeToPhantomGetTimeMS + 3000f, 1f, 0f, 625f);
					} 
					else 
					{
						//dissolve not animate - set in full clear mode at once
						pSprite_TransitionSheet.SetFadeLevel(0f);
					}

					//touch to start macro show
					touchToStartButton.SetVisible(true);
					touchToStartButton.SetEnabled(true);
					touchToStartButton.SetFadeLevel(1f);
					// The award text is the iFreeSpinCount of the newest bonus on the stack, for
					// example 12 for four bonus reels.
					pSprite_TextFSAwarded.SetMidPosition(.5f, 144f / 720f);
					pSprite_TextFSAwarded.SetText(m_CurrentBonusStack.Last().iFreeSpinCount.ToString());
					pSprite_FreeSpinsAwarded.SetFadeLevel(1f);
					pSprite_TextFSAwarded.SetFadeLevel(1f);
					pSprite_DarkOverlay.SetFadeLevel(0.6f);

					//activate timer-delay for touch
					if (!bInstaSpinsEnabled) 
					{
						// Touch input is ignored for 1500 ms, because WaitForClickToStartFreeSpins
						// requires this timer to be complete as well as a mouse release.
						pSprite_TransitionDummy.QueueDummyAction (PhantomUtil.PhantomGetTimeMS (), 1500f);
					}

					m_eSubGameState = (int)ColossalWonderlandTransitionStates.FD_FadingOutWhiteFlash;
				}
			}
			else if (m_eSubGameState == (int)ColossalWonderlandTransitionStates.FD_FadingOutWhiteFlash) 
			{
				if (pSprite_TransitionDummy.ActionsComplete () || bInstaSpinsEnabled)
				{
					m_eSubGameState = (int)ColossalWonderlandTransitionStates.FD_WaitForClickToStartFreeSpins;
				}
			}

			else if(m_eSubGameState == (int)ColossalWonderlandTransitionStates.FD_WaitForClickToStartFreeSpins)
			{
				// A release of mouse button 0, not a press, starts the spins.
				if((Input.GetMouseButtonUp(0)&& pSprite_TransitionDummy.ActionsComplete()) || bInstaSpinsEnabled)
				{
					// The intro sample is stopped both immediately and through a queued stop on
					// the dummy sprite.
					StartFreeSpinMusic();
					pSample_Little_Red_Intro.Stop ();
					pSprite_DummySprite.QueueStopSound (timeOfLastStateUpdateRelativeToPhantomGetTimeMS, pSample_Little_Red_Intro, false);
					touchToStartButton.SetVisible(false);
					touchToStartButton.SetEnabled(false);
					pSprite_FreeSpinsAwarded.SetFadeLevel(0f);
					pSprite_TextFSAwarded.SetFadeLevel(0f);
					pSprite_DarkOverlay.SetFadeLevel(0f);
					m_eSubGameState = (int)ColossalWonderlandTransitionStates.FD_END_Transition;
				}
			}
			else if(m_eSubGameState == (int)ColossalWonderlandTransitionStates.FD_END_Transition)
			{
				// Returns the sub-state to FD_Initial and moves the game into SHOWING_PAYOUTS,
				// with all paylines marked as shown and the state and payout timers reset to now.
				m_eSubGameState = (int)ColossalWonderlandTransitionStates.FD_Initial;
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_bDoingFreeSpins = true;
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}

		public override PhantomSample GetFreeSpinMusicSoundFilename( )
		{
			return pSample_Little_Red_Music;
		}

		/// <summary>
		/// When no free-spin music is playing, it replaces m_pSampleFreeSpinMusic with this game's
		/// music sample. If the field is null, an empty PhantomSample is created first so Stop can
		/// be called, and the previous sample is stopped before its reference is overwritten. The
		/// bang-up loop then runs at 125 ms intervals at volume 0, and PlayPayingOutSound later
		/// fades it in.
		/// </summary>
		public override void StartFreeSpinMusic()
		{
			if( GetFreeSpinMusicSoundFilename() != null )
			{
				if( m_pSampleFreeSpinMusic == null ||
					!m_pSampleFreeSpinMusic.IsPlaying( 0 ) )
				{
					if (m_pSampleFreeSpinMusic == null)
					{
						m_pSampleFreeSpinMusic = new PhantomSample();
					}

					m_pSampleFreeSpinMusic.Stop();

					m_pSampleFreeSpinMusic = GetFreeSpinMusicSoundFilename( );
					m_pSampleFreeSpinMusic.SetSampleType(1);
					m_pSampleFreeSpinMusic.SetFadeIn( 50.0f, 100, 2 );
				}
			}
			payoutMusic.Loop(pSample_ColossalWonderlandBangups, null, 125f);
			payoutMusic.SetVolume(0);
		}

		/// <summary>
		/// Ends a bang-up with this game's stinger sample.
		/// </summary>
		public override void PlayStinger()
		{
			pSample_ColossalWonderland_BangupEnd.Play ();
		}

		/// <summary>
		/// Draws the free-spin banners over the base banners while m_bDoingFreeSpins is set.
		/// </summary>
		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			if(m_bDoingFreeSpins)
			{
				pSprite_FSInfoText.Update();
				pSprite_FSInfoText.Draw();

				pSprite_BonusReelsInPlay.Update();
				pSprite_BonusReelsInPlay.Draw ();
			}
		}

		/// <summary>
		/// Switches to TRANSITION_OUT_OF_FREE_SPINS. When shrinking wilds are in use, every
		/// still-active one is written into its slot cell (reel i + 5, row j + 1) as the colossal
		/// wild and deactivated. Columns saved at free-spin entry are then reactivated across all
		/// colossal rows and their flags cleared.
		/// </summary>
		public override void TransitionOutOfFreeSpins()
		{
			// Re-arms the once-per-spin wild animation for the next base spin.
			bAnimateSymbolsOncePerSpin = true;

			m_iInfoToDisplay = 0;
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			ResetFreeSpinSpecificVariables();
			ClearWinningLines();
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			SetGoldBoxesFadeLevel(0);

			if (usesShrinkingWilds)
			{
				for (int i = 0; i < 5; ++i)	//shrinking wild drawing and restore, also transferring symbol deactivation
				{
					for (int j = 0; j < 12; ++j)
					{
						if (shrinkingWilds[i,j].GetIsActive())
						{
							slotReels[i + 5].SetSymbolType(j + 1, GetColossalWildSymbol());
							shrinkingWilds[i,j].Deactivate();
						}
					}
				}

				for (int i = 0; i < 5; ++i) //restore the wilds saved when free spins started
				{
					if (bSavedShrinkingWilds[i])
					{
						for (int k = 0; k < SlotUtilityFunctions.GetColossalSlotRowCount(m_eSlotType); ++k) 
						{
							this.shrinkingWilds[i, k].InstantActivate(10);
						}
						bSavedShrinkingWilds[i] = false;
					}
				}
			}
		}

		/// <summary>
		/// Picks the reel plates by state. While free spins are triggered, it draws the base plate
		/// and, from the FadingOutWhiteFlash step on, the free-spin plate over it. On the way out,
		/// the free-spin plate fades over the base plate. During free spins only the free-spin
		/// plate is drawn, falling back to the base plate; otherwise only the base plate is drawn.
		/// Every plate is drawn with tr1 except the fading one.
		/// </summary>
		public override void RenderReelPlateLayer()
		{
			if(SlotGame.CONFIG_drawCaseTexture)
			{
				slotCaseDrawable.DrawMid(0.5f, 0.5f, null);
			}

			RenderTransform tr0 = new RenderTransform();
			tr0.xScale = FiveReelSlotGame.reelPlateXScale;
			tr0.yScale = FiveReelSlotGame.reelPlateYScale;

			RenderTransform tr1 = new RenderTransform();
			tr1.xScale = FiveReelSlotGame.reelPlateXScale;
			tr1.yScale = FiveReelSlotGame.reelPlateYScale;

			if(m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				tr0.color.a = 1f;

				if (reelPlateDrawable != null) 
				{
					reelPlateDrawable.DrawMid (SlotUtilityFunctions.GetReelPlateMidCoord (m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord (m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, tr1);
				}
				if(m_eSubGameState == (int)ColossalWonderlandTransitionStates.FD_FadingOutWhiteFlash || 
					m_eSubGameState == (int)ColossalWonderlandTransitionStates.FD_WaitForClickToStartFreeSpins ||
				m_eSubGameState == (int)ColossalWonderlandTransitionStates.FD_END_Transition)
				{
					if(freeSpinReelPlateDrawable != null)
					{
						freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, tr1);
					}
				}
			}
			else if(m_eGameState == GameStates.TRANSITION_OUT_OF_FREE_SPINS)
			{
				// Alpha drops linearly over 2000 ms from the last state update: 500 ms gives 0.75,
				// and anything from 2000 ms on gives 0.
				tr0.color.a = 1.0f - Mathf.Min(Mathf.Max(GetLastStateUpdateTimeMS() / 2000.0f), 1.0f);
				if (reelPlateDrawable != null) 
				{
					reelPlateDrawable.DrawMid (SlotUtilityFunctions.GetReelPlateMidCoord (m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord (m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, tr1);
				}
				if(freeSpinReelPlateDrawable != null)
				{
					freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, tr0);
				}
			}
			else if( m_bDoingFreeSpins)
			{
				if(freeSpinReelPlateDrawable != null)
				{
					freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, tr1);
				}
				else if(reelPlateDrawable != null)
				{
					reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, tr1);
				}
			}
			else if(reelPlateDrawable != null)
			{
				reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, tr1);
			}
		}

		/// <summary>
		/// Each frame it positions, updates and draws the bonus landing sprites, then draws the
		/// reel covers. Sprite [i, j] sits at row j of reel i, shifted +32.5 px for a top part or
		/// -37.5 px for a bottom-only reel on the main art (+20.5 and -24.5 px for colossal art).
		/// The reel's current scroll offset is added so the sprite moves with the reel.
		/// </summary>
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();

			// CW_SYMBOL_WOLF_C is 10, so this covers every reel and all 13 rows.
			for (int i = 0; i < CW_SYMBOL_WOLF_C; ++i) //reel
			{
				for (int j = 0; j < 13; ++j) //row
				{
					if (GetNumberOfSymbolsOnReel (i, GetBonusSymbolTop (), false) > 0) 
					{
						pPoint_Main_BonusLandingPositions[i] = SlotUtilityFunctions.GetSymbolMidPosition (i, j, m_eSlotType);
						pPoint_Main_BonusLandingPositions [i].y = pPoint_Main_BonusLandingPositions [i].y + (1f / 720f * 32.5f);
						pPoint_Main_BonusLandingPositions[i].y = pPoint_Main_BonusLandingPositions [i].y + slotReels [i].fCurrentYOffset;
					} 
					else if (GetNumberOfSymbolsOnReel (i, GetBonusSymbolBottom (), false) > 0 
						&& GetNumberOfSymbolsOnReel (i, GetBonusSymbolTop (), false) == 0) 
					{
						pPoint_Main_BonusLandingPositions[i] = SlotUtilityFunctions.GetSymbolMidPosition (i, j, m_eSlotType);
						pPoint_Main_BonusLandingPositions [i].y = pPoint_Main_BonusLandingPositions [i].y + (1f / 720f * -37.5f);
						pPoint_Main_BonusLandingPositions[i].y = pPoint_Main_BonusLandingPositions [i].y + slotReels [i].fCurrentYOffset;
					}

					if (GetNumberOfSymbolsOnReel (i, GetColossalBonusSymbolTop (), false) > 0) 
					{
						pPoint_Col_BonusLandingPositions[i] = SlotUtilityFunctions.GetSymbolMidPosition (i, j, m_eSlotType);
						pPoint_Col_BonusLandingPositions[i].y = pPoint_Col_BonusLandingPositions[i].y + (1f / 720f * 20.5f);
						pPoint_Col_BonusLandingPositions [i].y = pPoint_Col_BonusLandingPositions [i].y + slotReels [i].fCurrentYOffset;
					} 
					else if (GetNumberOfSymbolsOnReel (i, GetColossalBonusSymbolBottom (), false) > 0 
						&& GetNumberOfSymbolsOnReel (i, GetColossalBonusSymbolTop (), false) == 0) 
					{
						// A reel that shows only a colossal bottom part uses that part's row for
						// every colossal sprite of the reel instead of row j.
						pPoint_Col_BonusLandingPositions[i] = SlotUtilityFunctions.GetSymbolMidPosition (i, GetSymbolRowOnReel(i, GetColossalBonusSymbolBottom()), m_eSlotType);
						pPoint_Col_BonusLandingPositions[i].y = pPoint_Col_BonusLandingPositions[i].y + (1f / 720f * -24.5f);
						pPoint_Col_BonusLandingPositions [i].y = pPoint_Col_BonusLandingPositions [i].y + slotReels [i].fCurrentYOffset;
					}

					pSprite_Main_BonusLandingAnim [i, j].SetMidPosition (pPoint_Main_BonusLandingPositions [i]);
					pSprite_Col_BonusLandingAnim [i, j].SetMidPosition (pPoint_Col_BonusLandingPositions [i]);
				}
			}

			// All sprites are updated, including rows that are never drawn, so their queued fades
			// keep advancing.
			for (int i = 0; i < CW_SYMBOL_WOLF_C; ++i)
			{
				for (int j = 0; j < 13; ++j)
				{
					pSprite_Main_BonusLandingAnim [i, j].Update ();
					pSprite_Col_BonusLandingAnim [i, j].Update ();
				}
			}

			//big reels
			DrawUtils.SetClipRect (pRect_MainReels);
			// Main-art sprites, rows 1-4 of reels 0-4, clipped to pRect_MainReels.
			for (int i = 0; i < 5; ++i) //reel
			{
				for (int j = 1; j < 5; ++j) //row
				{
					pSprite_Main_BonusLandingAnim [i, j].Draw ();
				}
			}
			DrawUtils.UnSetClipRect ();

			//colossal
			DrawUtils.SetClipRect (pRect_ColReels);
			// Colossal-art sprites for every reel index, rows 1-12, clipped to pRect_ColReels.
			for (int i = 0; i < CW_SYMBOL_WOLF_C; ++i) //reel
			{
				for (int j = 1; j < 13; ++j) //row
				{
					pSprite_Col_BonusLandingAnim [i, j].Draw ();
				}
			}
			DrawUtils.UnSetClipRect ();


			// Covers are drawn last and without clipping, above the landing animations.
			for (int i = 0; i < 5; ++i) //reel cover animations
			{
				pSprite_ReelCoverDown [i].Draw ();
				pSprite_ReelCoverUp [i].Draw ();
			}
		}

		/// <summary>
		/// Flushes the base textures first, then the bundle's.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			//Call base
			base.FlushAllTextures(fTime);

			//Flush my textures
			bundle.Flush();
		}

		#endregion

		public override string GetSlotName()
		{
			return "Colossal Wonderland";
		}
	}
}
