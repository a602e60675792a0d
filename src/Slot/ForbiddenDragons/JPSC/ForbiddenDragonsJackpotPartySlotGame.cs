/*
 * Runs one slot game that pairs a five-reel main grid (reels 0–4, rows 1–4) with a five-reel
 * colossal grid (reels 5–9, rows 1–12), overriding the virtual hooks of a colossal-reels base
 * class. Startup runs in stages: InitPreAssetVariables sizes tables, a queued coroutine loads the
 * atlas, sounds and flame sheets from one asset bundle, and the later Init methods build textures,
 * tile maps, sprites and the math-model symbol table from that data, so they depend on the
 * coroutine having finished. During play, HandleReelLandedEvent counts bonus reels in
 * m_nBonusTriggerSoundsPlayed, and that counter drives the free-spin award, the retrigger and the
 * trigger sounds. Free-spin entry runs as a small state machine in m_eSubGameState, while
 * m_bDoingFreeSpins picks which of four 35-id symbol banks the symbol getters return.
 */
namespace RENNOTIA.Foundation.Slot.ForbiddenDragons.JPSC
{
    using System;
    using System.Collections;
    using System.IO;
    using UnityEngine;

    /// <summary>
    /// Game-specific subclass: most members are overrides that supply this game's symbol ids,
    /// assets, pay rules and free-spin flow to the base class, plus a few private helpers that read
    /// the shared bonus counter.
    /// </summary>
    public class ForbiddenDragonsJackpotPartySlotGame : JackpotPartyColossalReelsSlotGame
    {
        /// <summary>
        /// Single asset bundle shared by the loading coroutine and FlushAllTextures; it stays null
        /// until InitAssetBundles runs, so a flush before loading would throw a
        /// NullReferenceException.
        /// </summary>
        protected PhantomAssetBundle bundle;
        /// <summary>
        /// Abstract and empty, with only a protected constructor, so it adds no math of its own and
        /// can only be used through a subclass.
        /// </summary>
        public abstract class ForbiddenDragonsMathClass : JackpotPartyColossalReelsSlotGame.ColossalMathClass
        {
            protected ForbiddenDragonsMathClass()
            {
            }
        }

        /// <summary>
        /// Version passed to the bundle's Init call; because it is static, every instance of this
        /// game asks for the same bundle version.
        /// </summary>
        protected static int ForbiddenDragonsSlotGameBundleVersion = 1;
        /// <summary>
        /// Image ids come in four banks of 35: main-grid base 0–34, colossal base 35–69, main-grid
        /// free spins 70–104 and colossal free spins 105–139. Each symbol sits at the same place in
        /// every bank, so adding 35 moves from main to colossal and adding 70 moves from base to
        /// free spins; for example WILD 24 becomes COL_WILD 59, FS_WILD 94 and COL_FS_WILD 129,
        /// exactly the four ids the wild getters return.
        /// </summary>
        public enum ForbiddenDragonsSymbolEnum
        {
            FD_SYMBOL_GOLD_DRAGON_A = 0,
            FD_SYMBOL_GOLD_DRAGON_B = 1,
            FD_SYMBOL_GOLD_DRAGON_C = 2,
            FD_SYMBOL_GOLD_DRAGON_D = 3,
            FD_SYMBOL_GOLD_DRAGON_E = 4,
            FD_SYMBOL_GOLD_DRAGON_F = 5,
            FD_SYMBOL_GOLD_DRAGON_G = 6,
            FD_SYMBOL_GOLD_DRAGON_H = 7,
            FD_SYMBOL_GREEN_DRAGON_A = 8,
            FD_SYMBOL_GREEN_DRAGON_B = 9,
            FD_SYMBOL_GREEN_DRAGON_C = 10,
            FD_SYMBOL_GREEN_DRAGON_D = 11,
            FD_SYMBOL_GREEN_DRAGON_E = 12,
            FD_SYMBOL_GREEN_DRAGON_F = 13,
            FD_SYMBOL_GREEN_DRAGON_G = 14,
            FD_SYMBOL_GREEN_DRAGON_H = 15,
            FD_SYMBOL_MAN = 16,
            FD_SYMBOL_WOMAN = 17,
            FD_SYMBOL_COSTUME = 18,
            FD_SYMBOL_STATUE = 19,
            FD_SYMBOL_SPADE = 20,
            FD_SYMBOL_HEART = 21,
            FD_SYMBOL_CLUB = 22,
            FD_SYMBOL_DIAMOND = 23,
            FD_SYMBOL_WILD = 24,
            FD_SYMBOL_BONUS_TOP = 25,
            FD_SYMBOL_BONUS_BOT = 26,
            FD_SYMBOL_CLUSTER_A = 27,
            FD_SYMBOL_CLUSTER_B = 28,
            FD_SYMBOL_CLUSTER_C = 29,
            FD_SYMBOL_CLUSTER_D = 30,
            FD_SYMBOL_CLUSTER_E = 31,
            FD_SYMBOL_CLUSTER_F = 32,
            FD_SYMBOL_CLUSTER_G = 33,
            FD_SYMBOL_CLUSTER_H = 34,
            FD_SYMBOL_COL_GOLD_DRAGON_A = 35,
            FD_SYMBOL_COL_GOLD_DRAGON_B = 36,
            FD_SYMBOL_COL_GOLD_DRAGON_C = 37,
            FD_SYMBOL_COL_GOLD_DRAGON_D = 38,
            FD_SYMBOL_COL_GOLD_DRAGON_E = 39,
            FD_SYMBOL_COL_GOLD_DRAGON_F = 40,
            FD_SYMBOL_COL_GOLD_DRAGON_G = 41,
            FD_SYMBOL_COL_GOLD_DRAGON_H = 42,
            FD_SYMBOL_COL_GREEN_DRAGON_A = 43,
            FD_SYMBOL_COL_GREEN_DRAGON_B = 44,
            FD_SYMBOL_COL_GREEN_DRAGON_C = 45,
            FD_SYMBOL_COL_GREEN_DRAGON_D = 46,
            FD_SYMBOL_COL_GREEN_DRAGON_E = 47,
            FD_SYMBOL_COL_GREEN_DRAGON_F = 48,
            FD_SYMBOL_COL_GREEN_DRAGON_G = 49,
            FD_SYMBOL_COL_GREEN_DRAGON_H = 50,
            FD_SYMBOL_COL_MAN = 51,
            FD_SYMBOL_COL_WOMAN = 52,
            FD_SYMBOL_COL_COSTUME = 53,
            FD_SYMBOL_COL_STATUE = 54,
            FD_SYMBOL_COL_SPADE = 55,
            FD_SYMBOL_COL_HEART = 56,
            FD_SYMBOL_COL_CLUB = 57,
            FD_SYMBOL_COL_DIAMOND = 58,
            FD_SYMBOL_COL_WILD = 59,
            FD_SYMBOL_COL_BONUS_TOP = 60,
            FD_SYMBOL_COL_BONUS_BOT = 61,
            FD_SYMBOL_COL_CLUSTER_A = 62,
            FD_SYMBOL_COL_CLUSTER_B = 63,
            FD_SYMBOL_COL_CLUSTER_C = 64,
            FD_SYMBOL_COL_CLUSTER_D = 65,
            FD_SYMBOL_COL_CLUSTER_E = 66,
            FD_SYMBOL_COL_CLUSTER_F = 67,
            FD_SYMBOL_COL_CLUSTER_G = 68,
            FD_SYMBOL_COL_CLUSTER_H = 69,
            FD_SYMBOL_FS_GOLD_DRAGON_A = 70,
            FD_SYMBOL_FS_GOLD_DRAGON_B = 71,
            FD_SYMBOL_FS_GOLD_DRAGON_C = 72,
            FD_SYMBOL_FS_GOLD_DRAGON_D = 73,
            FD_SYMBOL_FS_GOLD_DRAGON_E = 74,
            FD_SYMBOL_FS_GOLD_DRAGON_F = 75,
            FD_SYMBOL_FS_GOLD_DRAGON_G = 76,
            FD_SYMBOL_FS_GOLD_DRAGON_H = 77,
            FD_SYMBOL_FS_GREEN_DRAGON_A = 78,
            FD_SYMBOL_FS_GREEN_DRAGON_B = 79,
            FD_SYMBOL_FS_GREEN_DRAGON_C = 80,
            FD_SYMBOL_FS_GREEN_DRAGON_D = 81,
            FD_SYMBOL_FS_GREEN_DRAGON_E = 82,
            FD_SYMBOL_FS_GREEN_DRAGON_F = 83,
            FD_SYMBOL_FS_GREEN_DRAGON_G = 84,
            FD_SYMBOL_FS_GREEN_DRAGON_H = 85,
            FD_SYMBOL_FS_MAN = 86,
            FD_SYMBOL_FS_WOMAN = 87,
            FD_SYMBOL_FS_COSTUME = 88,
            FD_SYMBOL_FS_STATUE = 89,
            FD_SYMBOL_FS_SPADE = 90,
            FD_SYMBOL_FS_HEART = 91,
            FD_SYMBOL_FS_CLUB = 92,
            FD_SYMBOL_FS_DIAMOND = 93,
            FD_SYMBOL_FS_WILD = 94,
            FD_SYMBOL_FS_BONUS_TOP = 95,
            FD_SYMBOL_FS_BONUS_BOT = 96,
            FD_SYMBOL_FS_CLUSTER_A = 97,
            FD_SYMBOL_FS_CLUSTER_B = 98,
            FD_SYMBOL_FS_CLUSTER_C = 99,
            FD_SYMBOL_FS_CLUSTER_D = 100,
            FD_SYMBOL_FS_CLUSTER_E = 101,
            FD_SYMBOL_FS_CLUSTER_F = 102,
            FD_SYMBOL_FS_CLUSTER_G = 103,
            FD_SYMBOL_FS_CLUSTER_H = 104,
            FD_SYMBOL_COL_FS_GOLD_DRAGON_A = 105,
            FD_SYMBOL_COL_FS_GOLD_DRAGON_B = 106,
            FD_SYMBOL_COL_FS_GOLD_DRAGON_C = 107,
            FD_SYMBOL_COL_FS_GOLD_DRAGON_D = 108,
            FD_SYMBOL_COL_FS_GOLD_DRAGON_E = 109,
            FD_SYMBOL_COL_FS_GOLD_DRAGON_F = 110,
            FD_SYMBOL_COL_FS_GOLD_DRAGON_G = 111,
            FD_SYMBOL_COL_FS_GOLD_DRAGON_H = 112,
            FD_SYMBOL_COL_FS_GREEN_DRAGON_A = 113,
            FD_SYMBOL_COL_FS_GREEN_DRAGON_B = 114,
            FD_SYMBOL_COL_FS_GREEN_DRAGON_C = 115,
            FD_SYMBOL_COL_FS_GREEN_DRAGON_D = 116,
            FD_SYMBOL_COL_FS_GREEN_DRAGON_E = 117,
            FD_SYMBOL_COL_FS_GREEN_DRAGON_F = 118,
            FD_SYMBOL_COL_FS_GREEN_DRAGON_G = 119,
            FD_SYMBOL_COL_FS_GREEN_DRAGON_H = 120,
            FD_SYMBOL_COL_FS_MAN = 121,
            FD_SYMBOL_COL_FS_WOMAN = 122,
            FD_SYMBOL_COL_FS_COSTUME = 123,
            FD_SYMBOL_COL_FS_STATUE = 124,
            FD_SYMBOL_COL_FS_SPADE = 125,
            FD_SYMBOL_COL_FS_HEART = 126,
            FD_SYMBOL_COL_FS_CLUB = 127,
            FD_SYMBOL_COL_FS_DIAMOND = 128,
            FD_SYMBOL_COL_FS_WILD = 129,
            FD_SYMBOL_COL_FS_BONUS_TOP = 130,
            FD_SYMBOL_COL_FS_BONUS_BOT = 131,
            FD_SYMBOL_COL_FS_CLUSTER_A = 132,
            FD_SYMBOL_COL_FS_CLUSTER_B = 133,
            FD_SYMBOL_COL_FS_CLUSTER_C = 134,
            FD_SYMBOL_COL_FS_CLUSTER_D = 135,
            FD_SYMBOL_COL_FS_CLUSTER_E = 136,
            FD_SYMBOL_COL_FS_CLUSTER_F = 137,
            FD_SYMBOL_COL_FS_CLUSTER_G = 138,
            FD_SYMBOL_COL_FS_CLUSTER_H = 139,
            /// <summary>
            /// Total id count; it matches animatingSymbolCount, the animatingSymbols array length
            /// and GetSymbolCount, so adding an id means changing all four together.
            /// </summary>
            COUNT = 140
        }

        /// <summary>
        /// Names for the free-spin entry steps; m_eSubGameState holds them as plain ints,
        /// UpdateFreeSpinsTriggeredState moves 1 → 4 → 5 → 6 → 7 → 0, and RenderReelPlateLayer
        /// treats 5, 6 and 7 as the steps where the free-spin reel plate is already visible.
        /// </summary>
        public enum ForbiddenDragonsTransitionStates
        {
            FD_Initial = 0,
            FD_WaitingForEndBonusHighlight = 1,
            FD_PopFreeSpinsEarned = 2,
            FD_FadingInWhiteFlash = 3,
            FD_TransitionReels = 4,
            FD_FadingOutWhiteFlash = 5,
            FD_WaitForClickToStartFreeSpins = 6,
            FD_END_Transition = 7,
            COUNT = 8
        }

        /// <summary>
        /// Bonus-landing animation sprites indexed [reel, row]: 10 reels by 13 rows, so colossal
        /// rows 1–12 fit with row 0 spare. InitPhantomSprites fills all 130,
        /// ResetSpinBasedVariables hides them every spin, and RenderSymbolOverlayLayer positions,
        /// updates and draws them.
        /// </summary>
        protected PhantomSprite[,] pSprite_Main_BonusLandingAnim = new PhantomSprite[10, 13];

        /// <summary>
        /// Colossal counterpart built from the colossal bonus animation; it shares the [reel, row]
        /// indexing and life cycle of the main array.
        /// </summary>
        protected PhantomSprite[,] pSprite_Col_BonusLandingAnim = new PhantomSprite[10, 13];

        /// <summary>
        /// Trigger sounds indexed by the bonus counter right after it is incremented;
        /// InitAssetBundles fills slots 0–1 with BONUS_TRIG1 and 2–9 with BONUS_TRIG2, so a counter
        /// of 1 plays TRIG1 and 2 or more plays TRIG2.
        /// </summary>
        protected PhantomSample[] pSample_BonusTrigArray = new PhantomSample[10];

        /// <summary>
        /// Int copies of enum values for use without casts; only some ids have one (the main-grid
        /// dragons stop at D), and the methods below mostly compare against the raw numbers
        /// instead.
        /// </summary>
        protected const int FD_SYMBOL_GOLD_DRAGON_A = 0;

        protected const int FD_SYMBOL_GOLD_DRAGON_B = 1;

        protected const int FD_SYMBOL_GOLD_DRAGON_C = 2;

        protected const int FD_SYMBOL_GOLD_DRAGON_D = 3;

        protected const int FD_SYMBOL_GREEN_DRAGON_A = 8;

        protected const int FD_SYMBOL_GREEN_DRAGON_B = 9;

        protected const int FD_SYMBOL_GREEN_DRAGON_C = 10;

        protected const int FD_SYMBOL_GREEN_DRAGON_D = 11;

        protected const int FD_SYMBOL_MAN = 16;

        protected const int FD_SYMBOL_WOMAN = 17;

        protected const int FD_SYMBOL_COSTUME = 18;

        protected const int FD_SYMBOL_STATUE = 19;

        protected const int FD_SYMBOL_SPADE = 20;

        protected const int FD_SYMBOL_HEART = 21;

        protected const int FD_SYMBOL_CLUB = 22;

        protected const int FD_SYMBOL_DIAMOND = 23;

        protected const int FD_SYMBOL_WILD = 24;

        protected const int FD_SYMBOL_BONUS_TOP = 25;

        protected const int FD_SYMBOL_BONUS_BOT = 26;

        protected const int FD_SYMBOL_COL_GOLD_DRAGON_A = 35;

        protected const int FD_SYMBOL_COL_GOLD_DRAGON_B = 36;

        protected const int FD_SYMBOL_COL_GOLD_DRAGON_C = 37;

        protected const int FD_SYMBOL_COL_GOLD_DRAGON_D = 38;

        protected const int FD_SYMBOL_COL_GOLD_DRAGON_E = 39;

        protected const int FD_SYMBOL_COL_GOLD_DRAGON_F = 40;

        protected const int FD_SYMBOL_COL_GOLD_DRAGON_G = 41;

        protected const int FD_SYMBOL_COL_GOLD_DRAGON_H = 42;

        protected const int FD_SYMBOL_COL_GREEN_DRAGON_A = 43;

        protected const int FD_SYMBOL_COL_GREEN_DRAGON_B = 44;

        protected const int FD_SYMBOL_COL_GREEN_DRAGON_C = 45;

        protected const int FD_SYMBOL_COL_GREEN_DRAGON_D = 46;

        protected const int FD_SYMBOL_COL_GREEN_DRAGON_E = 47;

        protected const int FD_SYMBOL_COL_GREEN_DRAGON_F = 48;

        protected const int FD_SYMBOL_COL_GREEN_DRAGON_G = 49;

        protected const int FD_SYMBOL_COL_GREEN_DRAGON_H = 50;

        protected const int FD_SYMBOL_COL_MAN = 51;

        protected const int FD_SYMBOL_COL_WOMAN = 52;

        protected const int FD_SYMBOL_COL_COSTUME = 53;

        protected const int FD_SYMBOL_COL_STATUE = 54;

        protected const int FD_SYMBOL_COL_SPADE = 55;

        protected const int FD_SYMBOL_COL_HEART = 56;

        protected const int FD_SYMBOL_COL_CLUB = 57;

        protected const int FD_SYMBOL_COL_DIAMOND = 58;

        protected const int FD_SYMBOL_COL_WILD = 59;

        protected const int FD_SYMBOL_COL_BONUS_TOP = 60;

        protected const int FD_SYMBOL_COL_BONUS_BOT = 61;

        protected const int FD_SYMBOL_FS_GOLD_DRAGON_A = 70;

        protected const int FD_SYMBOL_FS_GOLD_DRAGON_B = 71;

        protected const int FD_SYMBOL_FS_GOLD_DRAGON_C = 72;

        protected const int FD_SYMBOL_FS_GOLD_DRAGON_D = 73;

        protected const int FD_SYMBOL_FS_GREEN_DRAGON_A = 78;

        protected const int FD_SYMBOL_FS_GREEN_DRAGON_B = 79;

        protected const int FD_SYMBOL_FS_GREEN_DRAGON_C = 80;

        protected const int FD_SYMBOL_FS_GREEN_DRAGON_D = 81;

        protected const int FD_SYMBOL_FS_MAN = 86;

        protected const int FD_SYMBOL_FS_WOMAN = 87;

        protected const int FD_SYMBOL_FS_COSTUME = 88;

        protected const int FD_SYMBOL_FS_STATUE = 89;

        protected const int FD_SYMBOL_FS_SPADE = 90;

        protected const int FD_SYMBOL_FS_HEART = 91;

        protected const int FD_SYMBOL_FS_CLUB = 92;

        protected const int FD_SYMBOL_FS_DIAMOND = 93;

        protected const int FD_SYMBOL_FS_WILD = 94;

        protected const int FD_SYMBOL_FS_BONUS_TOP = 95;

        protected const int FD_SYMBOL_FS_BONUS_BOT = 96;

        protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_A = 105;

        protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_B = 106;

        protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_C = 107;

        protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_D = 108;

        protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_E = 109;

        protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_F = 110;

        protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_G = 111;

        protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_H = 112;

        protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_A = 113;

        protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_B = 114;

        protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_C = 115;

        protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_D = 116;

        protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_E = 117;

        protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_F = 118;
        protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_G = 119;
        protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_H = 120;
        protected const int FD_SYMBOL_COL_FS_MAN = 121;
        protected const int FD_SYMBOL_COL_FS_WOMAN = 122;
        protected const int FD_SYMBOL_COL_FS_COSTUME = 123;
        protected const int FD_SYMBOL_COL_FS_STATUE = 124;
        protected const int FD_SYMBOL_COL_FS_SPADE = 125;
        protected const int FD_SYMBOL_COL_FS_HEART = 126;
        protected const int FD_SYMBOL_COL_FS_CLUB = 127;
        protected const int FD_SYMBOL_COL_FS_DIAMOND = 128;
        protected const int FD_SYMBOL_COL_FS_WILD = 129;
        protected const int FD_SYMBOL_COL_FS_BONUS_TOP = 130;
        protected const int FD_SYMBOL_COL_FS_BONUS_BOT = 131;
        protected const int FD_SYMBOL_COUNT = 140;
        protected const int animatedSymbolTilemapCount = 1;

        /// <summary>
        /// Bonus ids as seen by the GetCurrentBonusID switches: AddPrePayBonusRoundsToQueue queues
        /// 0 for a fresh free-spin award and 4 for a retrigger, AddPostPayBonusRoundsToQueue queues
        /// 3 for the end-of-free-spins tally; the code switches on the literal numbers rather than
        /// these names.
        /// </summary>
        public const int FD_MY_BONUS_FS = 0;
        public const int FD_MY_ON_REELS = 1;
        public const int FD_MY_TRANS_IN = 2;
        public const int FD_MY_TRANS_OUT = 3;
        public const int FD_MY_RETRIG = 4;
        /// <summary>
        /// Free-spin entry step, stored as an int taken from ForbiddenDragonsTransitionStates: 0
        /// when idle, set to 1 by InitFreeSpinsTriggered, advanced by UpdateFreeSpinsTriggeredState
        /// and put back to 0 when free spins begin.
        /// </summary>
        protected int m_eSubGameState;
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
        protected PhantomTexture pTexture_Infotext_01;
        protected PhantomTexture pTexture_Infotext_02;
        protected PhantomTexture pTexture_Logo;
        protected PhantomTexture pTexture_5X;
        protected PhantomTexture pTexture_BonusIntro;
        protected PhantomTexture pTexture_TallyBox;
        protected PhantomTexture pTexture_TransitionText;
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
        protected PhantomSprite pSprite_5X;
        protected PhantomSprite pSprite_BonusIntro;
        protected PhantomSprite pSprite_TallyBox;
        protected PhantomSprite pSprite_FSInfoText;
        protected PhantomSprite pSprite_TextBonusIntro_FS;
        protected PhantomSprite pSprite_TextTally;
        protected PhantomSprite pSprite_ForDragDummySprite;
        protected PhantomSprite pSprite_FreeSpinsAwarded;
        protected PhantomSprite pSprite_TextFSAwarded;
        protected PhantomSprite pSprite_MoreFreeSpins;
        protected PhantomSprite pSprite_TransitionFlames;
        protected PhantomSprite pSprite_TransitionText;
        protected PhantomSample pSample_BONUS_END_TRANSITION;
        protected PhantomSample pSample_BONUS_OPEN_TRANSITION;
        protected PhantomSample pSample_BONUS_TRIG_FSPIN_PLACARD;
        protected PhantomSample pSample_BONUS_TRIG1;
        protected PhantomSample pSample_BONUS_TRIG2;
        protected PhantomSample pSample_Forbidden_Dragons_Bangup_End;
        protected PhantomSample pSample_Forbidden_Dragons_Bangup_Loop;
        protected PhantomSample pSample_Forbidden_Dragons_Bonus_Tally;
        protected PhantomSample pSample_Forbidden_Dragons_Intro;
        protected PhantomSample pSample_Forbidden_Dragons_Loop;
        protected PhantomSample pSample_FS_BONUS_TRIG;
        protected PhantomSample pSample_VanHelsing_BonusOpen;
        protected PhantomSample pSample_WILD;
        protected PhantomTileMap pShrinkingWildTileMap;
        protected PhantomTileMap tileMapWildTransfer;
        /// <summary>
        /// Bonus reels seen so far this spin, reset to 0 in ResetSpinBasedVariables;
        /// HandleReelLandedEvent uses it to ignore bonus images on reel 7 until one bonus reel has
        /// landed and on reel 9 until two have.
        /// </summary>
        protected int bonusSymbolsLanded;
        /// <summary>
        /// Lets SetAllWinningSymbolsToAnimate start the wild animations and flag wild cells only on
        /// its first call after each spin reset.
        /// </summary>
        protected bool bAnimateSymbolsOncePerSpin = true;
        protected bool bReelPlateSwitch;
        /// <summary>
        /// Clip rectangles for the bonus-landing overlay; RenderSymbolOverlayLayer draws the main
        /// sprites inside the first and the colossal sprites inside the second so animation frames
        /// do not spill past each grid.
        /// </summary>
        protected PhantomRect pRect_MainReels;
        protected PhantomRect pRect_ColReels;
        /// <summary>
        /// One tile map and one wild-transfer animation per colossal cell, [column 0–4, row 0–11];
        /// InitPostAssetVariables wraps each pair into shrinkingWilds at the same index.
        /// </summary>
        protected PhantomTileMap[,] pShrinkingWildAnimTileMaps = new PhantomTileMap[5, 12];
        protected AnimatingTileMap[,] pShrinkingWildTransferAnimTileMaps = new AnimatingTileMap[5, 12];
        /// <summary>
        /// Per-reel anchor points for the landing sprites; InitPhantomSprites starts them at (0, 0)
        /// and RenderSymbolOverlayLayer overwrites them from the reel's bonus image position.
        /// </summary>
        protected PhantomPoint[] pPoint_Main_BonusLandingPositions = new PhantomPoint[10];
        protected PhantomPoint[] pPoint_Col_BonusLandingPositions = new PhantomPoint[10];
        /// <summary>
        /// Per main reel flag, set when all four rows of that reel show the wild; allocated with
        /// five slots in InitPreAssetVariables and cleared at every spin reset.
        /// </summary>
        protected bool[] bFullReelWild;
        /// <summary>
        /// Atlas description loaded by InitAssetBundles; every named texture and tile map in the
        /// Init methods is looked up in it, so those methods must run after the coroutine has
        /// finished.
        /// </summary>
        private PhantomJSONData jsonData;

        public ForbiddenDragonsJackpotPartySlotGame()
        {
        }

        public override string GetSlotName()
        {
            return "Forbidden Dragons";
        }

        /// <summary>
        /// Only unique id 0 has a stats name; every other id, including the tally (3) and retrigger
        /// (4) bonuses, gets an empty string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            string result;
            switch (iUniqueID)
            {
                case 0:
                    {
                        result = "Free Spins";
                        return result;
                    }
            }
            result = string.Empty;
            return result;
        }

        /// <summary>
        /// The slot type is set before base.Awake, so any base setup that reads m_eSlotType already
        /// sees the colossal layout.
        /// </summary>
        public override void Awake()
        {
            this.m_eSlotType = SlotTypes.TORVOVAN_COLOSSAL_REELS;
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
        /// Sets counts, rectangles and oversized-symbol tables that must exist before assets load;
        /// the base call runs first so these values replace its defaults.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            // One animating entry per image id 0–139, matching the array InitAnimatingTileMaps
            // fills.
            this.animatingSymbolCount = 140;
            this.m_iNumberOfPaycharts = 6;
            // 100 paylines, all bet; PlayPayingOutSound multiplies the bet per line by
            // m_iPaylinesBetCount to get the total bet it compares against the maximum.
            this.m_iPaylinesBetCount = 100L;
            this.m_iNumberOfPaylines = 100;
            this.m_iNumberOfReels = 5;
            this.m_iNumOfInfoImages = 2;
            this.bFullReelWild = new bool[5];
            // Adds one info point per info image, both at the same coordinates, so the two info
            // images share one position.
            for (int i = 0; i < this.m_iNumOfInfoImages; i++)
            {
                this.m_pInfoPoints.Add(new PhantomPoint(0.34882814f, 0.11597222f));
            }

            // Tells the math model which reveal symbol set applies; ResetSpinBasedVariables calls
            // it again every spin so it follows m_bDoingFreeSpins.
            this.mathModel.SetRevealSymbol(this.m_bDoingFreeSpins);
            // Main-grid and colossal-grid clip areas in screen fractions that come out as whole
            // pixels on a 1280x720 canvas: 0.1328125 × 1280 = 170 and 0.23888889 × 720 = 172 for
            // the main grid's corner, 0.5765625 × 1280 = 738 for the colossal grid's left edge.
            this.pRect_MainReels = new PhantomRect(0.1328125f, 0.23888889f, 0.42578125f, 0.39305556f);
            this.pRect_ColReels = new PhantomRect(0.5765625f, 0.043055557f, 0.2890625f, 0.78194445f);
            // Gold dragon A (0) and D (3) and their copies in the other banks (35/42, 70/73,
            // 105/112) are flagged oversized, tile 0 for A and tile 1 for D or H, nudged by ±1/720
            // of the screen, one pixel at 720 rows. For the base banks those tile numbers index
            // the oversized name lists in InitPhantomTileMaps: tile 1 is H1_D on the main grid and
            // H1_H on the colossal grid, which is why colossal id 42 (H) takes tile 1.
            this.bSymbolIsOversized[0] = true;
            this.idxTileOversizedSymbols[0] = 0;
            this.fOversizedSymbolYOffsets[0] = 0.0013888889f;
            this.bSymbolIsOversized[3] = true;
            this.idxTileOversizedSymbols[3] = 1;
            this.fOversizedSymbolYOffsets[3] = -0.0013888889f;
            this.bSymbolIsOversized[70] = true;
            this.idxTileOversizedSymbols[70] = 0;
            this.fOversizedSymbolYOffsets[70] = 0.0013888889f;
            this.bSymbolIsOversized[73] = true;
            this.idxTileOversizedSymbols[73] = 1;
            this.fOversizedSymbolYOffsets[73] = -0.0013888889f;
            this.bSymbolIsOversized[35] = true;
            this.idxTileOversizedSymbols[35] = 0;
            this.fOversizedSymbolYOffsets[35] = 0.0013888889f;
            this.bSymbolIsOversized[42] = true;
            this.idxTileOversizedSymbols[42] = 1;
            this.fOversizedSymbolYOffsets[42] = -0.0013888889f;
            this.bSymbolIsOversized[105] = true;
            this.idxTileOversizedSymbols[105] = 0;
            this.fOversizedSymbolYOffsets[105] = 0.0013888889f;
            this.bSymbolIsOversized[112] = true;
            this.idxTileOversizedSymbols[112] = 1;
            this.fOversizedSymbolYOffsets[112] = -0.0013888889f;
            // The bonus bottom image in all four banks (26, 61, 96, 131) uses oversized tile 2,
            // the Bonus_B entry, with no vertical offset.
            this.bSymbolIsOversized[26] = true;
            this.idxTileOversizedSymbols[26] = 2;
            this.fOversizedSymbolYOffsets[26] = 0f;
            this.bSymbolIsOversized[96] = true;
            this.idxTileOversizedSymbols[96] = 2;
            this.fOversizedSymbolYOffsets[96] = 0f;
            this.bSymbolIsOversized[61] = true;
            this.idxTileOversizedSymbols[61] = 2;
            this.fOversizedSymbolYOffsets[61] = 0f;
            this.bSymbolIsOversized[131] = true;
            this.idxTileOversizedSymbols[131] = 2;
            this.fOversizedSymbolYOffsets[131] = 0f;
            // No free-spin entry is in progress at start.
            this.m_eSubGameState = 0;
        }

        /// <summary>
        /// Queues the bundle-loading coroutine after whatever the base class adds to the init
        /// queue.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(this.InitAssetBundles());
        }

        /// <summary>
        /// Coroutine that loads every asset the later Init methods need, yielding one frame after
        /// each load so the work is spread over many frames. It ends by calling
        /// InitCoroutineQueue.EndInitCoroutine; any early exit before that line skips the call.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            this.bundle = new PhantomAssetBundle();
            this.bundle.Init("ForbiddenDragons.unity3d", ForbiddenDragonsJackpotPartySlotGame.ForbiddenDragonsSlotGameBundleVersion, string.Empty);

            // Waits one frame at a time until the bundle can be read; there is no timeout, so a
            // bundle that never becomes ready keeps the coroutine in this loop.
            while (!this.bundle.ReadyForLoad())
            {
                yield return null;
            }

            // Ten atlas sheet names; the same array names the textures loaded below and is handed
            // to the JSON loader together with them, so names and textures must stay in the same
            // order.
            string[] jsonFilenameArray = new string[]
            {
            "NonAlpha1",
            "NonAlpha2",
            "Alpha1",
            "Alpha2",
            "HelpScreens1",
            "HelpScreens2",
            "HelpScreens3",
            "HelpScreens4",
            "HelpScreens5",
            "HelpScreens6"
            };
            Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
            int looper = 0;

            // Loads one sheet per frame into the slot matching its name's position.
            while (looper < jsonFilenameArray.Length)
            {
                textureArray[looper] = this.bundle.Load<Texture2D>(jsonFilenameArray[looper], string.Empty);
                yield return null;

                looper++;
            }

            // Parses the atlas data with names and textures in matching order; every
            // PhantomTexture and PhantomTileMap built later reads its named region from this
            // object.
            this.jsonData = new PhantomJSONData();
            this.jsonData.Load(this.bundle, jsonFilenameArray, string.Empty, textureArray);
            yield return null;
            // Three flame-transition sheets named by string concatenation, giving Transition.000,
            // Transition.001 and Transition.002; the pattern only holds for one-digit i, since i =
            // 10 would give Transition.0010.
            this.texture2DTransitionAnimation = new Texture2D[3];
            int i = 0;

            while (i < 3)
            {
                this.texture2DTransitionAnimation[i] = this.bundle.Load<Texture2D>("Transition.00" + i, string.Empty);
                yield return null;
                i++;
            }

            // Digit strip that InitPhantomFonts turns into the tally font.
            this.t2d_TallyFont = this.bundle.Load<Texture2D>("CreditsWonFont_Unity", string.Empty);
            yield return null;
            // Each sample is created, loaded by name from the same bundle and followed by a
            // one-frame yield.
            this.pSample_BONUS_END_TRANSITION = new PhantomSample();
            this.pSample_BONUS_END_TRANSITION.LoadSound(this.bundle, "BONUS_END_TRANSITION");
            yield return null;
            this.pSample_BONUS_OPEN_TRANSITION = new PhantomSample();
            this.pSample_BONUS_OPEN_TRANSITION.LoadSound(this.bundle, "BONUS_OPEN_TRANSITION");
            yield return null;
            this.pSample_BONUS_TRIG_FSPIN_PLACARD = new PhantomSample();
            this.pSample_BONUS_TRIG_FSPIN_PLACARD.LoadSound(this.bundle, "BONUS_TRIG_FSPIN_PLACARD");
            yield return null;
            this.pSample_BONUS_TRIG1 = new PhantomSample();
            this.pSample_BONUS_TRIG1.LoadSound(this.bundle, "BONUS_TRIG1");
            yield return null;
            this.pSample_BONUS_TRIG2 = new PhantomSample();
            this.pSample_BONUS_TRIG2.LoadSound(this.bundle, "BONUS_TRIG2");
            yield return null;
            this.pSample_Forbidden_Dragons_Loop = new PhantomSample();
            this.pSample_Forbidden_Dragons_Loop.LoadSound(this.bundle, "Forbidden_Dragons_Loop");
            yield return null;
            this.pSample_Forbidden_Dragons_Bangup_End = new PhantomSample();
            this.pSample_Forbidden_Dragons_Bangup_End.LoadSound(this.bundle, "Forbidden_Dragons_Bangup_End");
            yield return null;
            this.pSample_Forbidden_Dragons_Bangup_Loop = new PhantomSample();
            this.pSample_Forbidden_Dragons_Bangup_Loop.LoadSound(this.bundle, "Forbidden_Dragons_Bangup_Loop");
            yield return null;
            this.pSample_Forbidden_Dragons_Bonus_Tally = new PhantomSample();
            this.pSample_Forbidden_Dragons_Bonus_Tally.LoadSound(this.bundle, "Forbidden_Dragons_Bonus_Tally");
            yield return null;
            this.pSample_Forbidden_Dragons_Intro = new PhantomSample();
            this.pSample_Forbidden_Dragons_Intro.LoadSound(this.bundle, "Forbidden_Dragons_Intro");
            yield return null;
            this.pSample_Forbidden_Dragons_Bangup_Loop = new PhantomSample();
            this.pSample_Forbidden_Dragons_Bangup_Loop.LoadSound(this.bundle, "Forbidden_Dragons_Bangup_Loop");
            yield return null;
            this.pSample_FS_BONUS_TRIG = new PhantomSample();
            this.pSample_FS_BONUS_TRIG.LoadSound(this.bundle, "FS_BONUS_TRIG");
            yield return null;
            this.pSample_VanHelsing_BonusOpen = new PhantomSample();
            this.pSample_VanHelsing_BonusOpen.LoadSound(this.bundle, "VanHelsing_BonusOpen");
            yield return null;
            this.pSample_WILD = new PhantomSample();
            this.pSample_WILD.LoadSound(this.bundle, "WILD");
            yield return null;
            // Fills the trigger-sound table: a = 0 and 1 keep TRIG1, a ≥ 2 is overwritten with
            // TRIG2, so the second bonus reel already plays TRIG2.
            for (int a = 0; a < 10; a++)
            {
                this.pSample_BonusTrigArray[a] = this.pSample_BONUS_TRIG1;
                if (a >= 2)
                {
                    this.pSample_BonusTrigArray[a] = this.pSample_BONUS_TRIG2;
                }
            }
            // Everything from the bundle has been loaded by this point, so it is unloaded before
            // the init queue is told this step has finished.
            this.bundle.Unload();
            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Creates reel plates, help pages and overlay textures from named atlas regions at a
        /// 1280x720 reference size, then fills the info-banner list.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            // Help-page area: at 1280x720 this is 160, 45, 960 by 600 pixels, drawn by
            // RenderPaycharts with its own extra scale.
            this.paychartDrawRect = new PhantomRect(0.125f, 0.0625f, 0.75f, 0.8333333f);
            int width = 1280;
            int height = 720;
            PhantomPoint phantomPoint = new PhantomPoint();
            phantomPoint.x = SlotUtilityFunctions.GetReelPlateDrawWidth(this.m_eSlotType);
            phantomPoint.y = SlotUtilityFunctions.GetReelPlateDrawHeight(this.m_eSlotType);
            // Base and free-spin reel plates; RenderReelPlateLayer chooses between them or blends
            // them depending on game state.
            this.reelPlateDrawable = new PhantomTexture(this.jsonData, "Reelplate", width, height);
            this.freeSpinReelPlateDrawable = new PhantomTexture(this.jsonData, "ReelplateFS", width, height);
            this.payglass1Drawable = new PhantomTexture(this.jsonData, "HelpPage1", width, height);
            this.payglass2Drawable = new PhantomTexture(this.jsonData, "HelpPage2", width, height);
            this.payglass3Drawable = new PhantomTexture(this.jsonData, "HelpPage3", width, height);
            this.payglass4Drawable = new PhantomTexture(this.jsonData, "HelpPage4", width, height);
            this.payglass5Drawable = new PhantomTexture(this.jsonData, "HelpPage5", width, height);
            this.payglass6Drawable = new PhantomTexture(this.jsonData, "HelpPage6", width, height);
            this.pTexture_5X = new PhantomTexture(this.jsonData, "5x", width, height);
            // Bonus intro and logo read the same atlas region through two separate texture
            // objects.
            this.pTexture_BonusIntro = new PhantomTexture(this.jsonData, "Info_Logo", width, height);
            this.pTexture_TallyBox = new PhantomTexture(this.jsonData, "Tally", width, height);
            this.pTexture_TransitionText = new PhantomTexture(this.jsonData, "TransitionText", width, height);
            this.pTexture_Logo = new PhantomTexture(this.jsonData, "Info_Logo", width, height);
            this.pTexture_Infotext_01 = new PhantomTexture(this.jsonData, "Info_Base", width, height);
            this.pTexture_Infotext_02 = new PhantomTexture(this.jsonData, "Info_FS", width, height);
            // The info list alternates logo and base info text twice; the free-spin info texture
            // is not in the list and is drawn by pSprite_FSInfoText while free spins run.
            this.m_pInfoTextures.Add(this.pTexture_Logo);
            this.m_pInfoTextures.Add(this.pTexture_Infotext_01);
            this.m_pInfoTextures.Add(this.pTexture_Logo);
            this.m_pInfoTextures.Add(this.pTexture_Infotext_01);
        }

        /// <summary>
        /// Builds every symbol and animation tile map from atlas names. The order inside each name
        /// list is the tile index that InitAnimatingTileMaps and the oversized tables use, so
        /// inserting or reordering a name shifts the image of every later symbol.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();
            int width = 1280;
            int height = 720;
            // Fifteen main-grid tiles: index 0 H1_B feeds gold dragon B (id 1), index 2 H2_A feeds
            // green dragon A (id 8), index 6 H3 feeds id 16, up to index 14, the wild, for id 24.
            // Gold A and D are absent because they come from the oversized map.
            string[] symbolNames = new string[]
            {
            "H1_B_Base_Main",
            "H1_C_Base_Main",
            "H2_A_Base_Main",
            "H2_B_Base_Main",
            "H2_C_Base_Main",
            "H2_D_Base_Main",
            "H3_Base_Main",
            "M1_Base_Main",
            "M2_Base_Main",
            "M3_Base_Main",
            "Spade_Base_Main",
            "Heart_Base_Main",
            "Club_Base_Main",
            "Diamond_Base_Main",
            "WILD_Base_Main"
            };
            this.tileMapSymbols = new PhantomTileMap(this.jsonData, symbolNames, width, height, 1f, 1f);
            // Tiles 0–2 here match idxTileOversizedSymbols: A is 0, D is 1, the bonus bottom is 2.
            string[] oversizedSymbolNames = new string[]
            {
            "H1_A_Base_Main",
            "H1_D_Base_Main",
            "Bonus_B_Base_Main"
            };
            this.tileMapOversizedSymbols = new PhantomTileMap(this.jsonData, oversizedSymbolNames, width, height, 1f, 1f);
            // Twenty-three colossal tiles: 0–5 are gold B–G for ids 36–41, 6–13 green A–H for ids
            // 43–50, 14–21 ids 51–58 and 22 the colossal wild for id 59; gold A and H come from
            // the colossal oversized map.
            string[] colossalSymbolNames = new string[]
            {
            "H1_B_Base_Colossal",
            "H1_C_Base_Colossal",
            "H1_D_Base_Colossal",
            "H1_E_Base_Colossal",
            "H1_F_Base_Colossal",
            "H1_G_Base_Colossal",
            "H2_A_Base_Colossal",
            "H2_B_Base_Colossal",
            "H2_C_Base_Colossal",
            "H2_D_Base_Colossal",
            "H2_E_Base_Colossal",
            "H2_F_Base_Colossal",
            "H2_G_Base_Colossal",
            "H2_H_Base_Colossal",
            "H3_Base_Colossal",
            "M1_Base_Colossal",
            "M2_Base_Colossal",
            "M3_Base_Colossal",
            "Spade_Base_Colossal",
            "Heart_Base_Colossal",
            "Club_Base_Colossal",
            "Diamond_Base_Colossal",
            "WILD_Base_Colossal"
            };
            this.tileMapColossalSymbols = new PhantomTileMap(this.jsonData, colossalSymbolNames, width, height, 1f, 1f);
            string[] colossalOversizedSymbolNames = new string[]
            {
            "H1_A_Base_Colossal",
            "H1_H_Base_Colossal",
            "Bonus_B_Base_Colossal"
            };

            this.tileMapColossalOversizedSymbols = new PhantomTileMap(this.jsonData, colossalOversizedSymbolNames, width, height, 1f, 1f);
            // Free-spin main tiles follow the base list index for index; the dragons and the wild
            // reuse base images and only H3 and the lower symbols switch to FS images.
            string[] fsSymbolNames = new string[]
            {
            "H1_B_Base_Main",
            "H1_C_Base_Main",
            "H2_A_Base_Main",
            "H2_B_Base_Main",
            "H2_C_Base_Main",
            "H2_D_Base_Main",
            "H3_FS_Main",
            "M1_FS_Main",
            "M2_FS_Main",
            "M3_FS_Main",
            "Spade_FS_Main",
            "Heart_FS_Main",
            "Club_FS_Main",
            "Diamond_FS_Main",
            "WILD_Base_Main"
            };
            this.tileMapFSSymbols = new PhantomTileMap(this.jsonData, fsSymbolNames, width, height, 1f, 1f);
            // Same index layout as the colossal base list, so id 106 uses tile 0 just as id 36
            // does; only H3 and the lower symbols use FS images.
            string[] fsColossalSymbolNames = new string[]
            {
            "H1_B_Base_Colossal",
            "H1_C_Base_Colossal",
            "H1_D_Base_Colossal",
            "H1_E_Base_Colossal",
            "H1_F_Base_Colossal",
            "H1_G_Base_Colossal",
            "H2_A_Base_Colossal",
            "H2_B_Base_Colossal",
            "H2_C_Base_Colossal",
            "H2_D_Base_Colossal",
            "H2_E_Base_Colossal",
            "H2_F_Base_Colossal",
            "H2_G_Base_Colossal",
            "H2_H_Base_Colossal",
            "H3_FS_Colossal",
            "M1_FS_Colossal",
            "M2_FS_Colossal",
            "M3_FS_Colossal",
            "Spade_FS_Colossal",
            "Heart_FS_Colossal",
            "Club_FS_Colossal",
            "Diamond_FS_Colossal",
            "WILD_Base_Colossal"
            };

            this.tileMapFSColossalSymbols = new PhantomTileMap(this.jsonData, fsColossalSymbolNames, width, height, 1f, 1f);
            // Index 0 is the bonus top image and 1 the bottom; only the top is used as a regular
            // tile (ids 25 and 95), while the bottom comes from the oversized map.
            string[] mainBonusNames = new string[]
            {
            "Bonus_A_Base_Main",
            "Bonus_B_Base_Main"
            };
            this.tileMap_Main_Bonus = new PhantomTileMap(this.jsonData, mainBonusNames, width, height, 1f, 1f);
            string[] colossalBonusNames = new string[]
            {
            "Bonus_A_Base_Colossal",
            "Bonus_B_Base_Colossal"
            };
            this.tileMap_Col_Bonus = new PhantomTileMap(this.jsonData, colossalBonusNames, width, height, 1f, 1f);
            // Twenty-three landing frames, 0–22, the range HandleReelLandedEvent plays; the last
            // constructor argument differs from the colossal version, 0.98 against 0.935.
            string[] mainBonusAnimationNames = new string[]
            {
            "MainBonus_01",
            "MainBonus_02",
            "MainBonus_03",
            "MainBonus_04",
            "MainBonus_05",
            "MainBonus_06",
            "MainBonus_07",
            "MainBonus_08",
            "MainBonus_09",
            "MainBonus_10",
            "MainBonus_11",
            "MainBonus_12",
            "MainBonus_13",
            "MainBonus_14",
            "MainBonus_15",
            "MainBonus_16",
            "MainBonus_17",
            "MainBonus_18",
            "MainBonus_19",
            "MainBonus_20",
            "MainBonus_21",
            "MainBonus_22",
            "MainBonus_23"
            };
            this.tileMap_MainBonusAnimation = new PhantomTileMap(this.jsonData, mainBonusAnimationNames, width, height, 1f, 0.98f);
            string[] colossalBonusAnimationNames = new string[]
            {
            "ColossalBonus_01",
            "ColossalBonus_02",
            "ColossalBonus_03",
            "ColossalBonus_04",
            "ColossalBonus_05",
            "ColossalBonus_06",
            "ColossalBonus_07",
            "ColossalBonus_08",
            "ColossalBonus_09",
            "ColossalBonus_10",
            "ColossalBonus_11",
            "ColossalBonus_12",
            "ColossalBonus_13",
            "ColossalBonus_14",
            "ColossalBonus_15",
            "ColossalBonus_16",
            "ColossalBonus_17",
            "ColossalBonus_18",
            "ColossalBonus_19",
            "ColossalBonus_20",
            "ColossalBonus_21",
            "ColossalBonus_22",
            "ColossalBonus_23"
            };
            this.tileMap_ColBonusAnimation = new PhantomTileMap(this.jsonData, colossalBonusAnimationNames, width, height, 1f, 0.935f);
            // Wild, colossal-wild and wild-transfer animations are found by name prefix rather
            // than a list, so their frame counts come from the atlas.
            this.tileMap_WildAnimation = new PhantomTileMap(this.jsonData, "MainWild_", width, height, 1f, 1f);
            this.tileMapColossalWildAnimation = new PhantomTileMap(this.jsonData, "ColossalWild_", width, height, 1f, 1f);
            this.tileMapWildTransfer = new PhantomTileMap(this.jsonData, "WildTransfer_", width, height, 1f, 1f);
            this.pShrinkingWildTileMap = new PhantomTileMap(this.jsonData, "ColossalWild_", width, height, 1f, 1f);
            // Gives each of the 5 × 12 colossal cells its own tile map and a transfer animation
            // over frames 0–19, 60 of each, so every cell can animate independently of the others.
            for (int a = 0; a < 5; a++)
            {
                for (int b = 0; b < 12; b++)
                {
                    this.pShrinkingWildAnimTileMaps[a, b] = new PhantomTileMap(this.jsonData, "ColossalWild_", width, height, 1f, 1f);
                    this.pShrinkingWildTransferAnimTileMaps[a, b] = new AnimatingTileMap(this.tileMapWildTransfer, 0, 19, 16f, false);
                }
            }
            // The first flame sheet starts the map and the other two are appended; each 1024-pixel
            // sheet holds 4 × 4 tiles of 256, so the map has 48 frames and the 0–39 run queued at
            // free-spin entry stays inside it. It reads texture2DTransitionAnimation, so
            // InitAssetBundles must have finished first.
            this.tileMap_FlameTransition = new PhantomTileMap(this.texture2DTransitionAnimation[0], 0.75f, 0.8333333f, 256f, 256f, 4, 4, 0, 1024f, 1024f);
            for (int c = 1; c < 3; c++)
            {
                this.tileMap_FlameTransition.AddTexture(this.texture2DTransitionAnimation[c], 4, 4, 1024f, 1024f);
            }
        }

        /// <summary>
        /// Gives every image id 0–139 an animating entry, either a tile from a symbol map or a
        /// placeholder with no map. Ids whose image comes from an oversized map (gold dragon A and
        /// D, the bonus bottom) and ids with no tile in the lists (main-grid dragons E–H and the
        /// cluster ids) get a null map. The wild entries carry the wild animation map as a second
        /// map with the value 12, and the bonus tops the value 19.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
            this.animatingSymbols = new AnimatingTileMap[140];
            this.animatingSymbols[0] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            // Ids take tiles in list order: id 1 is tile 0 and id 2 is tile 1 of tileMapSymbols.
            this.animatingSymbols[1] = new AnimatingTileMap(this.tileMapSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[2] = new AnimatingTileMap(this.tileMapSymbols, null, 1, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[3] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[4] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[5] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[6] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[7] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[8] = new AnimatingTileMap(this.tileMapSymbols, null, 2, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[9] = new AnimatingTileMap(this.tileMapSymbols, null, 3, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[10] = new AnimatingTileMap(this.tileMapSymbols, null, 4, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[11] = new AnimatingTileMap(this.tileMapSymbols, null, 5, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[12] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[13] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[14] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[15] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[16] = new AnimatingTileMap(this.tileMapSymbols, null, 6, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[17] = new AnimatingTileMap(this.tileMapSymbols, null, 7, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[18] = new AnimatingTileMap(this.tileMapSymbols, null, 8, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[19] = new AnimatingTileMap(this.tileMapSymbols, null, 9, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[20] = new AnimatingTileMap(this.tileMapSymbols, null, 10, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[21] = new AnimatingTileMap(this.tileMapSymbols, null, 11, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[22] = new AnimatingTileMap(this.tileMapSymbols, null, 12, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[23] = new AnimatingTileMap(this.tileMapSymbols, null, 13, 0, 0, 16f, false, 0f, 0, 0);
            // The wild uses tile 14 as its still image plus the wild animation map;
            // SetAllWinningSymbolsToAnimate starts this entry and its three counterparts once per
            // spin.
            this.animatingSymbols[24] = new AnimatingTileMap(this.tileMapSymbols, this.tileMap_WildAnimation, 14, 0, 12, 16f, false, 0f, 0, 0);
            // Bonus top uses tile 0 of the main bonus map; the bottom (26) has no map here because
            // it is drawn as oversized tile 2.
            this.animatingSymbols[25] = new AnimatingTileMap(this.tileMap_Main_Bonus, null, 0, 0, 19, 16f, false, 0f, 0, 0);
            this.animatingSymbols[26] = new AnimatingTileMap(null, null, 1, 0, 19, 16f, false, 0f, 0, 0);
            // Colossal block: ids 36–41 take tiles 0–5 and ids 43–58 tiles 6–21 of
            // tileMapColossalSymbols, the order of its name list.
            this.animatingSymbols[35] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[36] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[37] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 1, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[38] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 2, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[39] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 3, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[40] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 4, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[41] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 5, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[42] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[43] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 6, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[44] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 7, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[45] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 8, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[46] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 9, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[47] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 10, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[48] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 11, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[49] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 12, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[50] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 13, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[51] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 14, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[52] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 15, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[53] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 16, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[54] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 17, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[55] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 18, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[56] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 19, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[57] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 20, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[58] = new AnimatingTileMap(this.tileMapColossalSymbols, null, 21, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[59] = new AnimatingTileMap(this.tileMapColossalSymbols, this.tileMapColossalWildAnimation, 22, 0, 12, 16f, false, 0f, 0, 0);
            this.animatingSymbols[60] = new AnimatingTileMap(this.tileMap_Col_Bonus, null, 0, 0, 19, 16f, false, 0f, 0, 0);
            this.animatingSymbols[61] = new AnimatingTileMap(null, null, 1, 0, 19, 16f, false, 0f, 0, 0);
            // Free-spin main block mirrors the base main block 70 ids higher, using the same tile
            // numbers from tileMapFSSymbols.
            this.animatingSymbols[70] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[71] = new AnimatingTileMap(this.tileMapFSSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[72] = new AnimatingTileMap(this.tileMapFSSymbols, null, 1, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[73] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[74] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[75] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[76] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[77] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[78] = new AnimatingTileMap(this.tileMapFSSymbols, null, 2, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[79] = new AnimatingTileMap(this.tileMapFSSymbols, null, 3, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[80] = new AnimatingTileMap(this.tileMapFSSymbols, null, 4, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[81] = new AnimatingTileMap(this.tileMapFSSymbols, null, 5, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[82] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[83] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[84] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[85] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[86] = new AnimatingTileMap(this.tileMapFSSymbols, null, 6, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[87] = new AnimatingTileMap(this.tileMapFSSymbols, null, 7, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[88] = new AnimatingTileMap(this.tileMapFSSymbols, null, 8, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[89] = new AnimatingTileMap(this.tileMapFSSymbols, null, 9, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[90] = new AnimatingTileMap(this.tileMapFSSymbols, null, 10, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[91] = new AnimatingTileMap(this.tileMapFSSymbols, null, 11, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[92] = new AnimatingTileMap(this.tileMapFSSymbols, null, 12, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[93] = new AnimatingTileMap(this.tileMapFSSymbols, null, 13, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[94] = new AnimatingTileMap(this.tileMapFSSymbols, this.tileMap_WildAnimation, 14, 0, 12, 16f, false, 0f, 0, 0);
            this.animatingSymbols[95] = new AnimatingTileMap(this.tileMap_Main_Bonus, null, 0, 0, 19, 16f, false, 0f, 0, 0);
            this.animatingSymbols[96] = new AnimatingTileMap(null, null, 1, 0, 19, 16f, false, 0f, 0, 0);
            // Free-spin colossal block mirrors the colossal block 70 ids higher, drawing from
            // tileMapFSColossalSymbols.
            this.animatingSymbols[105] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[106] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[107] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 1, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[108] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 2, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[109] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 3, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[110] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 4, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[111] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 5, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[112] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[113] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 6, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[114] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 7, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[115] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 8, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[116] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 9, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[117] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 10, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[118] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 11, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[119] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 12, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[120] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 13, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[121] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 14, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[122] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 15, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[123] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 16, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[124] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 17, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[125] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 18, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[126] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 19, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[127] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 20, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[128] = new AnimatingTileMap(this.tileMapFSColossalSymbols, null, 21, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[129] = new AnimatingTileMap(this.tileMapFSColossalSymbols, this.tileMapColossalWildAnimation, 22, 0, 12, 16f, false, 0f, 0, 0);
            this.animatingSymbols[130] = new AnimatingTileMap(this.tileMap_Col_Bonus, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            this.animatingSymbols[131] = new AnimatingTileMap(null, null, 1, 0, 0, 16f, false, 0f, 0, 0);
            // Cluster ids in all four banks (27–34, 62–69, 97–104, 132–139) get placeholders; with
            // these loops every slot of the 140-entry array is filled, so a lookup by any id 0–139
            // finds an entry.
            for (int i = 27; i <= 34; i++)
            {
                this.animatingSymbols[i] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            }

            for (int j = 62; j <= 69; j++)
            {
                this.animatingSymbols[j] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            }

            for (int k = 97; k <= 104; k++)
            {
                this.animatingSymbols[k] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            }

            for (int l = 132; l <= 139; l++)
            {
                this.animatingSymbols[l] = new AnimatingTileMap(null, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            }
        }

        /// <summary>
        /// Tally font from the 1024 × 128 digit strip; each rectangle is a fraction of that strip,
        /// e.g. '0' starts at 0.1289 × 1024 ≈ 132 pixels and is 0.084 × 1024 ≈ 86 pixels wide, each
        /// digit starting 0.084 to the right of the one before. Only '$', ',', '.' and the ten
        /// digits are defined.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
            this.pFont_TallyFont = new PhantomFont(this.t2d_TallyFont, 1024f, 128f);
            this.pFont_TallyFont.AddCharacter('$', new PhantomRect(0f, 0f, 0.0615f, 0.8594f));
            this.pFont_TallyFont.AddCharacter(',', new PhantomRect(0.0615f, 0f, 0.0342f, 0.8594f));
            this.pFont_TallyFont.AddCharacter('.', new PhantomRect(0.0957f, 0f, 0.0332f, 0.8594f));
            this.pFont_TallyFont.AddCharacter('0', new PhantomRect(0.1289f, 0f, 0.084f, 0.8594f));
            this.pFont_TallyFont.AddCharacter('1', new PhantomRect(0.2129f, 0f, 0.084f, 0.8594f));
            this.pFont_TallyFont.AddCharacter('2', new PhantomRect(0.2969f, 0f, 0.084f, 0.8594f));
            this.pFont_TallyFont.AddCharacter('3', new PhantomRect(0.3809f, 0f, 0.084f, 0.8594f));
            this.pFont_TallyFont.AddCharacter('4', new PhantomRect(0.4648f, 0f, 0.084f, 0.8594f));
            this.pFont_TallyFont.AddCharacter('5', new PhantomRect(0.5488f, 0f, 0.084f, 0.8594f));
            this.pFont_TallyFont.AddCharacter('6', new PhantomRect(0.6328f, 0f, 0.084f, 0.8594f));
            this.pFont_TallyFont.AddCharacter('7', new PhantomRect(0.7168f, 0f, 0.084f, 0.8594f));
            this.pFont_TallyFont.AddCharacter('8', new PhantomRect(0.8008f, 0f, 0.084f, 0.8594f));
            this.pFont_TallyFont.AddCharacter('9', new PhantomRect(0.8848f, 0f, 0.083f, 0.8594f));
        }

        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
        }

        /// <summary>
        /// Creates the overlay sprites. Nearly all start invisible at fade 0 and are shown later
        /// only through queued fades or explicit fade levels in InitBonus,
        /// UpdateFreeSpinsTriggeredState and SetSlotToPayout.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            this.pSprite_5X = new PhantomSprite(this.pTexture_5X);
            this.pSprite_5X.SetFadeLevel(0f);
            this.pSprite_5X.SetMidPosition(0.72f, 0.45f);
            this.pSprite_BonusIntro = new PhantomSprite(this.pTexture_BonusIntro);
            this.pSprite_BonusIntro.SetFadeLevel(0f);
            this.pSprite_BonusIntro.SetXScale(0.8f);
            this.pSprite_BonusIntro.SetYScale(1.1f);
            this.pSprite_BonusIntro.SetMidPosition(0.5f, 0.44f);
            this.pSprite_TallyBox = new PhantomSprite(this.pTexture_TallyBox);
            this.pSprite_TallyBox.SetFadeLevel(0f);
            this.pSprite_TallyBox.SetMidPosition(0.5f, 0.44f);
            this.pSprite_TextBonusIntro_FS = new PhantomSprite(string.Empty, this.pFont_TallyFont);
            this.pSprite_TextBonusIntro_FS.SetFadeLevel(0f);
            this.pSprite_TextBonusIntro_FS.SetScale(0.93f);
            this.pSprite_TextBonusIntro_FS.SetMidPosition(0.385f, 0.535f);
            // Starts at full fade with empty text; what shows during the tally comes from the text
            // and queued fades set in InitBonus.
            this.pSprite_TextTally = new PhantomSprite(string.Empty, this.pFont_TallyFont);
            this.pSprite_TextTally.SetFadeLevel(1f);
            this.pSprite_TextTally.SetMidPosition(0.5f, 0.44f);
            this.pSprite_TextTally.SetDrawWithinWidth(0.41666666f);
            // Empty sprite that is never drawn; its queued actions serve as a timer and sound
            // scheduler for the tally and retrigger bonuses, and UpdateBonus moves on to payout
            // once they finish.
            this.pSprite_ForDragDummySprite = new PhantomSprite(string.Empty, this.pFont_TallyFont);
            // Award placard, award count and the retrigger placard use a texture and a font from
            // the base class; the count text is repositioned in InitBonus and
            // UpdateFreeSpinsTriggeredState.
            this.pSprite_FreeSpinsAwarded = new PhantomSprite(this.pTextureFreeSpinsAwarded);
            this.pSprite_FreeSpinsAwarded.SetFadeLevel(0f);
            this.pSprite_FreeSpinsAwarded.SetMidPosition(0.5f, 0.36f);
            this.pSprite_TextFSAwarded = new PhantomSprite(string.Empty, this.pFont_FreeSpinsAwardedFont);
            this.pSprite_TextFSAwarded.SetFadeLevel(0f);
            this.pSprite_TextFSAwarded.SetMidPosition(0.5f, 0.2f);
            this.pSprite_MoreFreeSpins = new PhantomSprite(this.pTextureMoreSpinsAwarded);
            this.pSprite_MoreFreeSpins.SetFadeLevel(0f);
            this.pSprite_MoreFreeSpins.SetMidPosition(0.5f, 0.4f);
            // Free-spin info banner stays at full fade; RenderGameLogoAndInfoBanners draws it only
            // during free spins.
            this.pSprite_FSInfoText = new PhantomSprite(this.pTexture_Infotext_02);
            this.pSprite_FSInfoText.SetFadeLevel(1f);
            this.pSprite_FSInfoText.SetMidPosition(0.34f, 0.112f);
            // Flame sprite centred on the reel plate; it plays the flame map when free spins
            // start.
            this.pSprite_TransitionFlames = new PhantomSprite(this.tileMap_FlameTransition);
            this.pSprite_TransitionFlames.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType));
            this.pSprite_TransitionFlames.SetFadeLevel(0f);
            this.pSprite_TransitionText = new PhantomSprite(this.pTexture_TransitionText);
            this.pSprite_TransitionText.SetFadeLevel(0f);
            this.pSprite_TransitionText.SetMidPositionXY(0.51f, 0.5f);
            // Scale 0 so the transition text can grow from nothing when
            // UpdateFreeSpinsTriggeredState queues its scale-up.
            this.pSprite_TransitionText.SetScale(0f);
            // Creates all 10 × 13 landing sprites hidden and sets each reel's anchor to (0, 0), so
            // every sprite exists before RenderSymbolOverlayLayer and ResetSpinBasedVariables
            // first touch them.
            for (int a = 0; a < 10; a++)
            {
                this.pPoint_Main_BonusLandingPositions[a] = new PhantomPoint(0f, 0f);
                this.pPoint_Col_BonusLandingPositions[a] = new PhantomPoint(0f, 0f);
                for (int b = 0; b < 13; b++)
                {
                    if (a < 5)
                    {
                        this.pSprite_Main_BonusLandingAnim[a, b] = new PhantomSprite(this.tileMap_MainBonusAnimation);
                        this.pSprite_Col_BonusLandingAnim[a, b] = new PhantomSprite(this.tileMap_ColBonusAnimation);
                    }
                    else
                    {
                        this.pSprite_Main_BonusLandingAnim[a, b] = new PhantomSprite(this.tileMap_MainBonusAnimation);
                        this.pSprite_Col_BonusLandingAnim[a, b] = new PhantomSprite(this.tileMap_ColBonusAnimation);
                    }
                    this.pSprite_Main_BonusLandingAnim[a, b].SetFadeLevel(0f);
                    this.pSprite_Col_BonusLandingAnim[a, b].SetFadeLevel(0f);
                }
            }

            // Coin spray centred horizontally at y 0.64305556, which is 463 pixels at 720 rows.
            this.pCoinSpray.SetMidPosition(0.5f, 0.64305556f);
        }

        /// <summary>
        /// The touch-to-start button begins disabled and invisible; UpdateFreeSpinsTriggeredState
        /// enables it when the free-spin award shows and disables it on the click.
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();
            this.touchToStartButton.SetMidPosition(new PhantomPoint(0.5f, 0.62f));
            this.touchToStartButton.SetEnabled(false);
            this.touchToStartButton.SetFadeLevel(0f);
        }

        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
        }

        /// <summary>
        /// Runs once assets exist: enables the base class's heat-meter and wild-transfer features
        /// and builds the 5 × 12 shrinking-wild grid from the per-cell maps.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            // Moves the play-button particle sprite to (-0.5, -0.5), outside the 0–1 range every
            // other position here uses.
            this.playButtonParticleSprite.SetMidPositionXY(-0.5f, -0.5f);
            // Static flag, so it is set for the whole base class rather than only for this
            // instance.
            JackpotPartyColossalReelsSlotGame.usesStandardHeatMeterBonus = true;
            this.usesWildTransferBonus = true;
            for (int a = 0; a < 5; a++)
            {
                for (int b = 0; b < 12; b++)
                {
                    // Scale steps every three rows: rows 0–2 give 1, 3–5 give 2, 6–8 give 3, 9–11
                    // give 4; for b = 7, 7 / 3 = 2 in integer division, so scale 3.
                    int scale = b / 3 + 1;
                    PhantomSprite tileMap = new PhantomSprite(this.pShrinkingWildAnimTileMaps[a, b]);
                    PhantomSprite transferTileMap = new PhantomSprite(this.pShrinkingWildTransferAnimTileMaps[a, b]);
                    // Each cell is tied to reel a + 5 and 1-based row b + 1, so shrinkingWilds[2,
                    // 0] covers reel 7, row 1, the same index mapping
                    // SetAllWinningSymbolsToAnimate and TransitionOutOfFreeSpins use; every cell
                    // also gets a delay of 1000.
                    this.shrinkingWilds[a, b] = new ShrinkingWild(tileMap, transferTileMap, null, this.m_eSlotType, a, scale, a + 5, b + 1, 0, 23);
                    this.shrinkingWilds[a, b].SetDelayTime(1000f);
                }
            }
        }

        /// <summary>
        /// Builds a 248-entry table from the math model's symbol numbers to this game's image ids
        /// and hands it over before InitMathVars is called. Entries never set stay 0, which is
        /// image id 0, gold dragon A; e.g. entry 135 is 94, the free-spin wild, and entry 72 is 59,
        /// the colossal wild.
        /// </summary>
        public override void InitMathModel()
        {
            int[] symbolImageIndices = new int[248];
            symbolImageIndices[60] = 0;
            symbolImageIndices[61] = 1;
            symbolImageIndices[62] = 2;
            symbolImageIndices[63] = 3;
            symbolImageIndices[64] = 8;
            symbolImageIndices[65] = 9;
            symbolImageIndices[66] = 10;
            symbolImageIndices[67] = 11;
            symbolImageIndices[8] = 0;
            symbolImageIndices[9] = 8;
            symbolImageIndices[10] = 16;
            symbolImageIndices[11] = 17;
            symbolImageIndices[12] = 18;
            symbolImageIndices[13] = 19;
            symbolImageIndices[14] = 20;
            symbolImageIndices[15] = 21;
            symbolImageIndices[16] = 22;
            symbolImageIndices[17] = 23;
            symbolImageIndices[0] = 24;
            symbolImageIndices[44] = 25;
            symbolImageIndices[45] = 26;
            symbolImageIndices[182] = 70;
            symbolImageIndices[183] = 71;
            symbolImageIndices[184] = 72;
            symbolImageIndices[185] = 73;
            symbolImageIndices[186] = 78;
            symbolImageIndices[187] = 79;
            symbolImageIndices[188] = 80;
            symbolImageIndices[189] = 81;
            symbolImageIndices[145] = 86;
            symbolImageIndices[146] = 87;
            symbolImageIndices[147] = 88;
            symbolImageIndices[148] = 89;
            symbolImageIndices[149] = 90;
            symbolImageIndices[150] = 91;
            symbolImageIndices[151] = 92;
            symbolImageIndices[152] = 93;
            symbolImageIndices[135] = 94;
            symbolImageIndices[167] = 95;
            symbolImageIndices[168] = 96;
            symbolImageIndices[90] = 35;
            symbolImageIndices[91] = 36;
            symbolImageIndices[92] = 37;
            symbolImageIndices[93] = 38;
            symbolImageIndices[94] = 39;
            symbolImageIndices[95] = 40;
            symbolImageIndices[96] = 41;
            symbolImageIndices[97] = 42;
            symbolImageIndices[102] = 43;
            symbolImageIndices[103] = 44;
            symbolImageIndices[104] = 45;
            symbolImageIndices[105] = 46;
            symbolImageIndices[106] = 47;
            symbolImageIndices[107] = 48;
            symbolImageIndices[108] = 49;
            symbolImageIndices[109] = 50;
            symbolImageIndices[77] = 51;
            symbolImageIndices[78] = 52;
            symbolImageIndices[79] = 53;
            symbolImageIndices[80] = 54;
            symbolImageIndices[81] = 55;
            symbolImageIndices[82] = 56;
            symbolImageIndices[83] = 57;
            symbolImageIndices[84] = 58;
            symbolImageIndices[72] = 59;
            symbolImageIndices[88] = 60;
            symbolImageIndices[89] = 61;
            symbolImageIndices[212] = 105;
            symbolImageIndices[213] = 106;
            symbolImageIndices[214] = 107;
            symbolImageIndices[215] = 108;
            symbolImageIndices[216] = 109;
            symbolImageIndices[217] = 110;
            symbolImageIndices[218] = 111;
            symbolImageIndices[219] = 112;
            symbolImageIndices[224] = 113;
            symbolImageIndices[225] = 114;
            symbolImageIndices[226] = 115;
            symbolImageIndices[227] = 116;
            symbolImageIndices[228] = 117;
            symbolImageIndices[229] = 118;
            symbolImageIndices[230] = 119;
            symbolImageIndices[231] = 120;
            symbolImageIndices[199] = 121;
            symbolImageIndices[200] = 122;
            symbolImageIndices[201] = 123;
            symbolImageIndices[202] = 124;
            symbolImageIndices[203] = 125;
            symbolImageIndices[204] = 126;
            symbolImageIndices[205] = 127;
            symbolImageIndices[206] = 128;
            symbolImageIndices[194] = 129;
            symbolImageIndices[210] = 130;
            symbolImageIndices[211] = 131;
            // Range loops for the cluster ids: math entries 68–71 get images 27–30, 114–121 get
            // 62–69, 190–193 get 97–100 and 236–243 get 132–139; for b = 65 the offset is 3, so
            // entry 117 gets 65. The highest index written is 243, inside the 248 entries.
            int offset = 0;
            for (int a = 27; a <= 30; a++)
            {
                offset = a - 27;
                symbolImageIndices[68 + offset] = a;
            }

            for (int b = 62; b <= 69; b++)
            {
                offset = b - 62;
                symbolImageIndices[114 + offset] = b;
            }

            for (int c = 97; c <= 100; c++)
            {
                offset = c - 97;
                symbolImageIndices[190 + offset] = c;
            }

            for (int d = 132; d <= 139; d++)
            {
                offset = d - 132;
                symbolImageIndices[236 + offset] = d;
            }

            this.mathModel.SetSymbolImageIndices(symbolImageIndices);
            this.mathModel.InitMathVars();
        }

        /// <summary>
        /// Builds game state after the base Init: payline renderer, symbol pays, reels, then reel
        /// probabilities, for which InitReelProbs passes slotReels, so InitReels has to come first;
        /// saved reels and bonus coordinates follow.
        /// </summary>
        public override void Init()
        {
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
            // Keeps a revision keyword string and logs what GetLastRevInfo returns at the TRIVIAL
            // debug level; nothing in this class reads it for play.
            this.revKeywordSubstitionIdString = "$Id: ForbiddenDragonsSlotGame.cs 10932 2013-04-17 14:31:52Z devuser $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + this.GetLastRevInfo());
        }

        /// <summary>
        /// Ranks paying symbols after the base pays are set: wild 0, gold dragons A–D 1, green A–D
        /// 2, then ids 16–20 ranks 3–7; only base main-grid ids get ranks here, and the filled pay
        /// table then goes to the math model.
        /// </summary>
        public override void InitSymbolPays()
        {
            base.InitSymbolPays();
            this.iSymbolRank[24] = 0;
            this.iSymbolRank[0] = 1;
            this.iSymbolRank[1] = 1;
            this.iSymbolRank[2] = 1;
            this.iSymbolRank[3] = 1;
            this.iSymbolRank[8] = 2;
            this.iSymbolRank[9] = 2;
            this.iSymbolRank[10] = 2;
            this.iSymbolRank[11] = 2;
            this.iSymbolRank[16] = 3;
            this.iSymbolRank[17] = 4;
            this.iSymbolRank[18] = 5;
            this.iSymbolRank[19] = 6;
            this.iSymbolRank[20] = 7;
            this.mathModel.InitSymbolPays(this.symbolPays);
        }

        /// <summary>
        /// Base reel probabilities into the math model; called from Init and again in
        /// UpdateTransitionOutOfFreeSpinMode so the base strips return after free spins.
        /// </summary>
        public override void InitReelProbs()
        {
            base.InitReelProbs();
            this.mathModel.InitReelProbs(this.slotReels);
        }

        /// <summary>
        /// Free-spin counterpart, called from UpdateFreeSpinsTriggeredState when the game switches
        /// into free spins.
        /// </summary>
        public override void InitFreeSpinReelProbs()
        {
            base.InitFreeSpinReelProbs();
            this.mathModel.InitFreeSpinReelProbs(this.slotReels);
        }

        /// <summary>
        /// No storyboard music for this game.
        /// </summary>
        public override PhantomSample GetStoryboardMusicFilename()
        {
            return null;
        }

        /// <summary>
        /// Every bonus id, including 0, yields null, so this game supplies no triggered-feature
        /// sound from here.
        /// </summary>
        public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
        {
            PhantomSample sound;
            switch (this.GetCurrentBonusID())
            {
                case 0:
                    {
                        sound = null;
                        return sound;
                    }
            }
            sound = null;
            return sound;
        }

        /// <summary>
        /// Beat time in milliseconds per credit-counter loop type: 500 for normal and both jackpot
        /// loops, 125 for the generic ding and any type not listed.
        /// </summary>
        public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
        {
            float result;
            switch (eType)
            {
                case CreditCounterLoopTypes.NORMAL:
                    {
                        result = 500f;
                        return result;
                    }

                case CreditCounterLoopTypes.GENERIC_DING:
                    {
                        result = 125f;
                        return result;
                    }

                case CreditCounterLoopTypes.SMALL_JACKPOT:
                    {
                        result = 500f;
                        return result;
                    }

                case CreditCounterLoopTypes.LARGE_JACKPOT:
                    {
                        result = 500f;
                        return result;
                    }

                default:
                    {
                        result = 125f;
                        return result;
                    }
            }
        }

        /// <summary>
        /// Per-spin reset: refreshes the reveal symbol for the current mode, re-arms the
        /// once-per-spin wild animation, clears the bonus-reel count and full-wild flags and hides
        /// every landing sprite. In free spins the payout loop is muted, so it only returns through
        /// the fade-in in PlayPayingOutSound.
        /// </summary>
        public override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            this.mathModel.SetRevealSymbol(this.m_bDoingFreeSpins);
            this.bAnimateSymbolsOncePerSpin = true;
            this.bonusSymbolsLanded = 0;
            this.bFreeSpinsTriggered = false;
            if (this.m_bDoingFreeSpins)
            {
                this.payoutMusic.SetVolume(0);
            }

            for (int r = 0; r < 5; r++)
            {
                this.bFullReelWild[r] = false;
            }

            for (int a = 0; a < 10; a++)
            {
                for (int b = 0; b < 13; b++)
                {
                    this.pSprite_Main_BonusLandingAnim[a, b].SetFadeLevel(0f);
                    this.pSprite_Col_BonusLandingAnim[a, b].SetFadeLevel(0f);
                }
            }
        }

        /// <summary>
        /// True for the bonus top and bottom ids of all four banks: 25/26, 60/61, 95/96 and
        /// 130/131.
        /// </summary>
        private bool SymbolIsBonus(int symbol)
        {
            return symbol == 25 || symbol == 26 || symbol == 60 || symbol == 61 || symbol == 95 || symbol == 96 || symbol == 130 || symbol == 131;
        }

        /// <summary>
        /// Wild id for the current mode: 24 in the base game, 94 in free spins; the colossal getter
        /// below does the same with 59 and 129.
        /// </summary>
        public override int GetWildSymbol()
        {
            int wildSymbol;
            if (this.m_bDoingFreeSpins)
            {
                wildSymbol = this.GetFSWildSymbol();
            }
            else
            {
                wildSymbol = 24;
            }

            return wildSymbol;
        }

        public override int GetFSWildSymbol()
        {
            return 94;
        }

        public override int GetColossalWildSymbol()
        {
            int wildSymbol;
            if (this.m_bDoingFreeSpins)
            {
                wildSymbol = this.GetFSColossalWildSymbol();
            }
            else
            {
                wildSymbol = 59;
            }

            return wildSymbol;
        }

        public override int GetFSColossalWildSymbol()
        {
            return 129;
        }

        /// <summary>
        /// Returns -1, an id outside 0–139; bonus pays are built in SetScatterPayout from the bonus
        /// symbols instead.
        /// </summary>
        public override int GetScatterSymbol()
        {
            return -1;
        }

        /// <summary>
        /// Returns -1 as well; free spins here come from the bonus reel count, not from a free-spin
        /// symbol.
        /// </summary>
        public override int GetFreeSpinSymbol()
        {
            return -1;
        }

        /// <summary>
        /// Bonus ids follow the mode: top 25 or 95, bottom 26 or 96, colossal 60/61 or 130/131;
        /// DidABonusSymbolLand and SetScatterPayout call these, so they match only the current
        /// mode's bank.
        /// </summary>
        public override int GetBonusSymbolTop()
        {
            int symbol;
            if (!this.m_bDoingFreeSpins)
            {
                symbol = 25;
            }
            else
            {
                symbol = 95;
            }

            return symbol;
        }

        public override int GetBonusSymbolBottom()
        {
            int symbol;
            if (!this.m_bDoingFreeSpins)
            {
                symbol = 26;
            }
            else
            {
                symbol = 96;
            }

            return symbol;
        }

        public override int GetColossalBonusSymbolTop()
        {
            int symbol;
            if (!this.m_bDoingFreeSpins)
            {
                symbol = 60;
            }
            else
            {
                symbol = 130;
            }

            return symbol;
        }

        public override int GetColossalBonusSymbolBottom()
        {
            int symbol;
            if (!this.m_bDoingFreeSpins)
            {
                symbol = 61;
            }
            else
            {
                symbol = 131;
            }

            return symbol;
        }

        public override int GetLastSymbol()
        {
            return 130;
        }

        public override int GetSymbolCount()
        {
            return 140;
        }

        /// <summary>
        /// Queues the free-spin award or a retrigger when three or more bonus reels landed. The
        /// count is m_nBonusTriggerSoundsPlayed, which HandleReelLandedEvent raises for each
        /// eligible reel with a bonus image. Outside free spins the task is the FREE_SPINS bonus id
        /// 0 with GetForDragFreeSpinsWon spins; inside free spins it is bonus id 4, whose spins
        /// InitBonus adds. Both collect every bonus cell as a symbol of interest for highlighting.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);
            if (this.GetNumberOfReelsWithBonusSymbols() >= 3)
            {
                if (!this.m_bDoingFreeSpins)
                {
                    // Five or more bonus reels also broadcast special event 0 with an increment of
                    // 1.
                    if (this.GetNumberOfReelsWithBonusSymbols() >= 5)
                    {
                        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
                        Debug.Log("Achievement Broadcast: #24 Hit The 20 Free Spins Bonus  Special Event, ID = 0, Incr. = 1");
                    }
                    // The award shows for 3000 ms, goes through the payout task queue and keeps
                    // the HUD visible; iFreeSpinCount is what UpdateFreeSpinsTriggeredState later
                    // displays.
                    BonusInformation freeSpins = new BonusInformation();
                    freeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
                    freeSpins.iUniqueID = 0;
                    freeSpins.fTimeToShowTriggered = 3000f;
                    freeSpins.m_bUsePayoutTaskQueue = true;
                    freeSpins.bHideHUDItems = false;
                    freeSpins.bNeedsToShowPaylineInfo = false;
                    freeSpins.iFreeSpinCount = this.GetForDragFreeSpinsWon();
                    // The symbol count is taken for id 25 only, while the cell scan below collects
                    // all eight bonus ids.
                    freeSpins.line.winningSymbolCount = this.GetTotalNumberOfSymbolsOnReels(25);
                    freeSpins.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    // Scans all ten reels: rows 1–4 on main reels 0–4 and rows 1 to the colossal
                    // row count on reels 5–9, adding each cell that shows one of the eight bonus
                    // ids.
                    for (int a = 0; a < 10; a++)
                    {
                        int stateMachineHeight = SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType) + 1;
                        if (a > 4)
                        {
                            stateMachineHeight = SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType) + 1;
                        }
                        for (int b = 1; b < stateMachineHeight; b++)
                        {
                            int symbolOnReel = this.GetSymbolImageIndexIgnoringOverlays(a, b);
                            if (symbolOnReel == 25 || symbolOnReel == 26 || symbolOnReel == 60 || symbolOnReel == 61 || symbolOnReel == 95 || symbolOnReel == 96 || symbolOnReel == 130 || symbolOnReel == 131)
                            {
                                freeSpins.line.AddSymbolOfInterest(a, b);
                            }
                        }
                    }

                    // Only id 25 is registered as the winning symbol; the cells of interest carry
                    // the actual bonus positions in any bank.
                    freeSpins.line.AddWinningSymbol(25);
                    freeSpins.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(this.m_eSlotType);
                    // PushFront puts the award ahead of tasks already queued, then the trigger
                    // bell plays.
                    this.GetRelevantTaskQueue().PushFront(freeSpins);
                    this.pSample_ZBELL_03a2.Play();
                }
                else
                {
                    BonusInformation retrigger = new BonusInformation();
                    retrigger.eTaskType = BonusRoundTasks.BONUS;
                    retrigger.iUniqueID = 4;
                    // With insta spins the retrigger display lasts 10 ms instead of 3000 ms.
                    retrigger.fTimeToShowTriggered = bInstaSpinsEnabled ? 10f : 3000f;
                    retrigger.m_bUsePayoutTaskQueue = false;
                    retrigger.bHideHUDItems = false;
                    retrigger.bNeedsToShowPaylineInfo = false;
                    retrigger.line.winningSymbolCount = this.GetTotalNumberOfSymbolsOnReels(25);
                    retrigger.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    // Same cell scan as the award, bounded by m_iTotalNumberOfReels instead of a
                    // fixed 10.
                    for (int c = 0; c < this.m_iTotalNumberOfReels; c++)
                    {
                        int stateMachineHeight = SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType) + 1;
                        if (c > 4)
                        {
                            stateMachineHeight = SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType) + 1;
                        }
                        for (int d = 1; d < stateMachineHeight; d++)
                        {
                            int symbolOnReel = this.GetSymbolImageIndexIgnoringOverlays(c, d);
                            if (symbolOnReel == 25 || symbolOnReel == 26 || symbolOnReel == 60 || symbolOnReel == 61 || symbolOnReel == 95 || symbolOnReel == 96 || symbolOnReel == 130 || symbolOnReel == 131)
                            {
                                retrigger.line.AddSymbolOfInterest(c, d);
                            }
                        }
                    }

                    retrigger.line.AddWinningSymbol(25);
                    retrigger.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(this.m_eSlotType);
                    this.GetRelevantTaskQueue().PushFront(retrigger);
                    this.pSample_ZBELL_03a2.Play();
                }
            }
        }

        /// <summary>
        /// Queues the tally bonus (id 3) on the spin that uses the last free spin, unless that spin
        /// also retriggers with three or more bonus reels; with insta spins the tally is not
        /// queued.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            if (this.m_bDoingFreeSpins && this.m_iNumberOfFreeSpins == 0 && this.GetNumberOfReelsWithBonusSymbols() < 3)
            {
                BonusInformation tallyBonus = new BonusInformation();
                tallyBonus.eTaskType = BonusRoundTasks.BONUS;
                // A display time of 0 starts the tally at once; its 4000 ms transition-out time is
                // longer than the 3500 ms dummy timer InitBonus sets for it.
                tallyBonus.iUniqueID = 3;
                tallyBonus.fTimeToShowTriggered = 0f;
                tallyBonus.fTimeToTransitionOutOf = 4000f;
                tallyBonus.bHideHUDItems = false;
                tallyBonus.bNeedsToShowPaylineInfo = false;
                if (!bInstaSpinsEnabled)
                {
                    this.AddBonusToQueue(tallyBonus, theQueue);
                }
            }
        }

        /// <summary>
        /// Spins awarded from the bonus reel count: 4 gives 12, 5 or 6 give 20, and any other
        /// value, including 3, the smallest count that triggers, gives 8.
        /// </summary>
        protected int GetForDragFreeSpinsWon()
        {
            int currentFreeSpins = 0;
            switch (this.m_nBonusTriggerSoundsPlayed)
            {
                case 4:
                    currentFreeSpins = 12;
                    break;
                case 5:
                case 6:
                    currentFreeSpins = 20;
                    break;
                default:
                    currentFreeSpins = 8;
                    break;
            }

            return currentFreeSpins;
        }

        /// <summary>
        /// Reads the same counter HandleReelLandedEvent increments: the number of eligible reels
        /// where DidABonusSymbolLand found a bonus image.
        /// </summary>
        private int GetNumberOfReelsWithBonusSymbols()
        {
            int returnNum = this.m_nBonusTriggerSoundsPlayed;
            return returnNum;
        }

        /// <summary>
        /// Only reels 0, 2 and 4 of the main grid and 5, 7 and 9 of the colossal grid count toward
        /// the bonus.
        /// </summary>
        private bool IsAnEligibleReelForBonusSymbol(int reel)
        {
            return reel == 0 || reel == 2 || reel == 4 || reel == 5 || reel == 7 || reel == 9;
        }

        /// <summary>
        /// Checks rows 1–4 on a main reel or rows 1–12 on a colossal reel for the current mode's
        /// bonus top or bottom; colossal reels are checked both with and without overlays, so a
        /// covering symbol does not hide a bonus. Ineligible reels return false at once.
        /// </summary>
        private bool DidABonusSymbolLand(int reel)
        {
            int r = 0;
            bool returnBool = false;
            if (!this.IsAnEligibleReelForBonusSymbol(reel))
            {
                return false;
            }

            if (reel < 5)
            {
                for (r = 1; r < 5; r++)
                {
                    if (this.GetSymbolImageIndex(reel, r) == this.GetBonusSymbolTop() || this.GetSymbolImageIndex(reel, r) == this.GetBonusSymbolBottom())
                    {
                        returnBool = true;
                    }
                }
            }
            else
            {
                for (r = 1; r < 13; r++)
                {
                    if (this.GetSymbolImageIndex(reel, r) == this.GetColossalBonusSymbolTop() || this.GetSymbolImageIndex(reel, r) == this.GetColossalBonusSymbolBottom() || this.GetSymbolImageIndexIgnoringOverlays(reel, r) == this.GetColossalBonusSymbolTop() || this.GetSymbolImageIndexIgnoringOverlays(reel, r) == this.GetColossalBonusSymbolBottom())
                    {
                        returnBool = true;
                    }
                }
            }

            return returnBool;
        }

        private int GetForDragBonusCount()
        {
            int returnNum = this.m_nBonusTriggerSoundsPlayed;
            return returnNum;
        }

        /// <summary>
        /// For bonus ids 0–4 draws the full game scene back to front, reel plate first and game
        /// overlay last, so the reels stay visible behind the bonus graphics; any other id draws
        /// only what the base draws.
        /// </summary>
        public override void RenderBonusRound()
        {
            base.RenderBonusRound();
            switch (this.GetCurrentBonusID())
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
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
                        break;
                    }
            }
        }

        public override string GetLinePayText(int paylineIndex, long creditsWon)
        {
            string text;
            if ((paylineIndex - 1) % 4 != 0 && this.m_bDoingFreeSpins)
            {
                text = "Line " + paylineIndex.ToString() + " Pays 5x At " + PhantomSlotUtil.GetCreditsString(creditsWon, this.m_eCurrentDenomination, this.m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
            }
            else if ((paylineIndex - 1) % 4 == 0 && this.m_bDoingFreeSpins)
            {
                text = "Line " + paylineIndex.ToString() + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, this.m_eCurrentDenomination, this.m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
            }
            else
            {
                text = "Line " + paylineIndex.ToString() + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, this.m_eCurrentDenomination, this.m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
            }

            return text;
        }

        /// <summary>
        /// Draws the current help page at 88% by 92.3% scale, then the button panel, then a pressed
        /// highlight for whichever button the held mouse is over. The button rectangles are rebuilt
        /// every call, and the else-if chain highlights at most one button.
        /// </summary>
        public override void RenderPaycharts()
        {
            RenderTransform rt = new RenderTransform();
            rt.xScale = 0.88f;
            rt.yScale = 0.923f;
            if (this.useBaseClassFunctionality)
            {
                base.RenderPaycharts();
            }
            else
            {
                // The page index picks one help drawable; InitPreAssetVariables sets six
                // paycharts, whose pages 0–5 are the ones InitPhantomTextures loads.
                if (this.m_iCurrentPaychartIndex == 0)
                {
                    this.payglass1Drawable.Draw(this.paychartDrawRect, rt);
                }
                else if (this.m_iCurrentPaychartIndex == 1)
                {
                    this.payglass2Drawable.Draw(this.paychartDrawRect, rt);
                }
                else if (this.m_iCurrentPaychartIndex == 2)
                {
                    this.payglass3Drawable.Draw(this.paychartDrawRect, rt);
                }
                else if (this.m_iCurrentPaychartIndex == 3)
                {
                    this.payglass4Drawable.Draw(this.paychartDrawRect, rt);
                }
                else if (this.m_iCurrentPaychartIndex == 4)
                {
                    this.payglass5Drawable.Draw(this.paychartDrawRect, rt);
                }
                else if (this.m_iCurrentPaychartIndex == 5)
                {
                    this.payglass6Drawable.Draw(this.paychartDrawRect, rt);
                }
                else if (this.m_iCurrentPaychartIndex == 6)
                {
                    this.payglass7Drawable.Draw(this.paychartDrawRect, rt);
                }
                else if (this.m_iCurrentPaychartIndex == 7)
                {
                    this.payglass8Drawable.Draw(this.paychartDrawRect, rt);
                }
                else if (this.m_iCurrentPaychartIndex == 8)
                {
                    this.payglass9Drawable.Draw(this.paychartDrawRect, rt);
                }
                else if (this.m_iCurrentPaychartIndex == 9)
                {
                    this.payglass10Drawable.Draw(this.paychartDrawRect, rt);
                }
                else if (this.m_iCurrentPaychartIndex == 10)
                {
                    this.payglass11Drawable.Draw(this.paychartDrawRect, rt);
                }
                this.paychartButtonPanelDrawable.Draw(this.paychartButtonPanelDrawRect, this.paychartButtonPanelUVRect, null);
                PhantomPoint currentMouseCoord = PhantomUtil.GetCurrentMouseCoord();
                this.paychartPrevButtonRect = new PhantomRect(0.343f, 0.7633f, 0.038625002f, 0.030555556f);
                this.paychartReturnButtonRect = new PhantomRect(0.4421875f, 0.759f, 0.11484375f, 0.033333335f);
                this.paychartNextButtonRect = new PhantomRect(0.61640626f, 0.7633333f, 0.038625002f, 0.030555556f);
                if (this.paychartPrevButtonRect.Contains(currentMouseCoord) && Input.GetMouseButton(0))
                {
                    this.paychartButtonPanelDrawable.Draw(this.paychartPrevButtonMODrawRect, this.paychartPrevButtonMOUVRect, null);
                }
                else if (this.paychartReturnButtonRect.Contains(currentMouseCoord) && Input.GetMouseButton(0))
                {
                    this.paychartButtonPanelDrawable.Draw(this.paychartReturnButtonMODrawRect, this.paychartReturnButtonMOUVRect, null);
                }
                else if (this.paychartNextButtonRect.Contains(currentMouseCoord) && Input.GetMouseButton(0))
                {
                    this.paychartButtonPanelDrawable.Draw(this.paychartNextButtonMODrawRect, this.paychartNextButtonMOUVRect, null);
                }
            }
        }

        /// <summary>
        /// Requests the special-symbols layer while a retrigger (id 4) is showing or running in
        /// free spins; this method only sets the flag, it never clears it.
        /// </summary>
        public override void DrawSpecialCasesForSpecialSymbols()
        {
            if (this.m_bDoingFreeSpins && this.m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED && this.GetCurrentBonusID() == 4)
            {
                this.bNeedToDrawSpecialSymbolsLayer = true;
            }

            if (this.m_bDoingFreeSpins && this.m_eGameState == GameStates.DOING_BONUS && this.GetCurrentBonusID() == 4)
            {
                this.bNeedToDrawSpecialSymbolsLayer = true;
            }
        }

        /// <summary>
        /// Updates then draws each overlay sprite in a fixed order, so in draw order the later
        /// ones, ending with the flame transition and its text, land over earlier ones such as the
        /// 5X badge and tally box.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            this.pSprite_5X.Update();
            this.pSprite_5X.Draw();
            this.pSprite_TallyBox.Update();
            this.pSprite_TallyBox.Draw();
            this.pSprite_BonusIntro.Update();
            this.pSprite_BonusIntro.Draw();
            this.pSprite_FreeSpinsAwarded.Update();
            this.pSprite_FreeSpinsAwarded.Draw();
            this.pSprite_MoreFreeSpins.Update();
            this.pSprite_MoreFreeSpins.Draw();
            this.touchToStartButton.Update();
            this.touchToStartButton.Draw();
            this.pSprite_TextBonusIntro_FS.Update();
            this.pSprite_TextBonusIntro_FS.Draw();
            this.pSprite_TextFSAwarded.Update();
            this.pSprite_TextFSAwarded.Draw();
            this.pSprite_TextTally.Update();
            this.pSprite_TextTally.Draw();
            this.pSprite_TransitionFlames.Update();
            this.pSprite_TransitionFlames.Draw();
            this.pSprite_TransitionText.Update();
            this.pSprite_TransitionText.Draw();
        }

        public override void RenderSymbolsLayer()
        {
            base.RenderSymbolsLayer();
        }

        /// <summary>
        /// Flags symbols to animate for the current winning line. On the first call after a spin
        /// reset it also starts the four wild animations and flags every wild cell a winning
        /// payline touches, rows 1–4 on main reels and 1–12 on colossal reels, where the matching
        /// shrinking wild also queues frames 0–12. Every call then flags the symbols of interest of
        /// a specific-symbols line. It indexes currentWinningLines by m_iCurrentWinningLineIndex,
        /// so that list must not be empty.
        /// </summary>
        public override void SetAllWinningSymbolsToAnimate()
        {
            // With insta spins nothing is flagged to animate.
            if (bInstaSpinsEnabled)
            {
                return;
            }
            float currentTime = PhantomUtil.PhantomGetTimeMS();
            if (this.bAnimateSymbolsOncePerSpin)
            {
                this.bAnimateSymbolsOncePerSpin = false;
                this.animatingSymbols[24].StartAnimating();
                this.animatingSymbols[94].StartAnimating();
                this.animatingSymbols[59].StartAnimating();
                this.animatingSymbols[129].StartAnimating();
                for (int reel = 0; reel < 5; reel++)
                    {
                        for (int sRow = 1; sRow < 5; sRow++)
                        {
                            if (this.GetSymbolImageIndex(reel, sRow) == this.GetWildSymbol() && this.DoesAWinningPaylineTouchSymbolSpot(reel, sRow, false))
                            {
                                this.slotReels[reel].SetSymbolToAnimate(sRow);
                            }
                        }
                    }
                for (int reel = 5; reel < 10; reel++)
                    {
                        for (int sRow = 1; sRow < 13; sRow++)
                        {
                            if (this.GetSymbolImageIndex(reel, sRow) == this.GetColossalWildSymbol() && this.DoesAWinningPaylineTouchSymbolSpot(reel, sRow, false))
                            {
                                this.slotReels[reel].SetSymbolToAnimate(sRow);
                                // Shrinking wilds are indexed [reel − 5, row − 1], so reel 7, row
                                // 3 uses shrinkingWilds[2, 2].
                                this.shrinkingWilds[reel - 5, sRow - 1].QueueTilemapAnimationOnWildSymbol(currentTime, 0, 12, 16f);
                            }
                        }
                    }
            }

            // Specific-symbols lines, such as the bonus and scatter lines built in this class,
            // animate each listed cell.
            WinningLineInfo wLine = this.currentWinningLines[this.m_iCurrentWinningLineIndex];
            if (wLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
            {
                for (int i = 0; i < wLine.symbolsOfInterest.Size(); i++)
                {
                    SlotSymbolPosition pos = wLine.symbolsOfInterest[i];
                    this.slotReels[pos.reel].SetSymbolToAnimate(pos.row);
                }
            }
        }

        /// <summary>
        /// Moves to the next winning line, wrapping to 0 and marking all lines shown after the
        /// last. A change is flagged only when the index differs: with one winning line, index 0
        /// becomes 1, wraps to 0, equals the previous index and flags nothing. The winning sounds
        /// replay only until every line has been shown once, and lines with a negative index, like
        /// the scatter line, stay up 1000 ms instead of 400 ms.
        /// </summary>
        public override void AdvanceWinningLines()
        {
            int previousPaylineIndex = this.m_iCurrentWinningLineIndex;
            if (++this.m_iCurrentWinningLineIndex >= this.currentWinningLines.Size())
            {
                this.m_iCurrentWinningLineIndex = 0;
                this.m_bShownAllWinningPaylines = true;
            }

            if (this.m_iCurrentWinningLineIndex != previousPaylineIndex)
            {
                this.m_bChangedPaylines = true;
            }

            // Stamps the payline change time and re-flags animations for the newly current line
            // before the sounds are refreshed.
            this.paylineRenderer.SetLastPaylineChangedTime();
            this.SetAllWinningSymbolsToAnimate();
            this.m_pSampleWinningSymbol.Stop();
            this.m_pSampleWinningWild.Stop();
            if (!this.m_bShownAllWinningPaylines)
            {
                this.PlayWinningSymbolSound();
            }

            if (this.currentWinningLines[this.m_iCurrentWinningLineIndex].paylineIndex < 0)
            {
                this.m_fPaylineCycleRate = 1000f;
            }
            else
            {
                this.m_fPaylineCycleRate = 400f;
            }
        }

        public override bool DoesAWinningPaylineTouchSymbolSpot(int reel, int row, bool bCheckScatteredLines)
        {
            int j;
            bool touchesSpot = false;
            int i = 0;
            while (!touchesSpot && i < this.currentWinningLines.Size())
            {
                if (this.currentWinningLines[i].winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                {
                    if (reel < 5)
                    {
                        if (this.currentWinningLines[i].paylineIndex % 4 == 0)
                        {
                            // Only the first winningSymbolCount positions of a line count, so a
                            // three-symbol win touches reels 0–2 only.
                            for (j = 0; !touchesSpot && j < this.currentWinningLines[i].winningSymbolCount; j++)
                            {
                                if (j == reel && SlotUtilityFunctions.GetPaylineShape(this.currentWinningLines[i].paylineIndex, m_eSlotType).GetRowForReel(j) == row)
                                {
                                    touchesSpot = true;
                                }
                            }
                        }
                    }
                    else if (this.currentWinningLines[i].paylineIndex % 4 != 0)
                    {
                        for (j = 0; !touchesSpot && j < this.currentWinningLines[i].winningSymbolCount; j++)
                        {
                            if (j == reel - 5 && SlotUtilityFunctions.GetPaylineShape(this.currentWinningLines[i].paylineIndex, m_eSlotType).GetRowForReel(j) == row)
                            {
                                touchesSpot = true;
                            }
                        }
                    }
                }
                else if (bCheckScatteredLines && this.currentWinningLines[i].winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    // The scatter check matches when the cell at the asked position shows one of
                    // the line's winning symbols.
                    for (int r = 0; !touchesSpot && r < this.m_iNumberOfReels; r++)
                    {
                        for (j = 1; !touchesSpot && j < (SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType) + 1); j++)
                        {
                            for (int k = 0; !touchesSpot && k < this.currentWinningLines[i].GetWinningSymbolTypeCount(); k++)
                            {
                                if (this.currentWinningLines[i].GetWinningSymbol(k) == this.GetSymbolImageIndex(r, j) && r == reel && j == row)
                                {
                                    touchesSpot = true;
                                }
                            }
                        }
                    }
                }

                i++;
            }

            return touchesSpot;
        }

        /// <summary>
        /// Only the dummy timer sprite is updated here; UpdateBonus calls this before its checks,
        /// so ActionsComplete sees this frame's progress.
        /// </summary>
        public override void UpdateGameOverlayLayer()
        {
            this.pSprite_ForDragDummySprite.Update();
        }

        public override void HandleBonusInput()
        {
            switch (this.GetCurrentBonusID())
            {
                case 1:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Bonus images in any bank draw over the wild-transfer effect.
        /// </summary>
        public override bool SymbolDrawsOverWildTransfer(int symbol)
        {
            return this.SymbolIsBonus(symbol);
        }

        /// <summary>
        /// Starts the bonus that just became current. Ids 0, 1 and 2 add nothing here. Id 3 runs
        /// the tally: dims the screen, shows the box and amount, plays the tally sound, stops the
        /// free-spin music and starts a 3500 ms dummy timer. Id 4 shows the more-free-spins placard
        /// with the count, adds the spins and starts a 4000 ms timer. UpdateBonus ends both once
        /// the dummy sprite's actions are done.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();
            float currentTime = PhantomUtil.PhantomGetTimeMS();
            switch (this.GetCurrentBonusID())
            {
                case 0:
                case 2:
                    {
                        break;
                    }

                case 1:
                    {
                        break;
                    }

                case 3:
                    {
                        // Timeline from now: the overlay dims to 0.85 over 100 ms; the box fades
                        // in over 250 ms and out from 3000 ms, gone at 3250 ms; the amount starts
                        // fading at 2850 ms, 150 ms before the box, so the text never shows
                        // without its box. UpdateTransitionOutOfFreeSpinMode waits on the box's
                        // actions.
                        this.pSprite_DarkOverlay.QueueFade(currentTime, 0f, 0.85f, 100f);
                        this.pSprite_TextFSAwarded.SetMidPosition(0.5f, 0.2f);
                        this.pSprite_TallyBox.QueueFade(currentTime, 0f, 1f, 250f);
                        this.pSprite_TallyBox.QueueFade(currentTime + 3000f, 1f, 0f, 250f);
                        // The tally shows the free-spin winnings plus iFreeSpinWinOffset,
                        // formatted with the current denomination and cash or credit setting.
                        this.pSprite_TextTally.SetText(PhantomSlotUtil.GetCreditsString(this.m_i64FreeSpinWinAmount + this.iFreeSpinWinOffset, this.m_eCurrentDenomination, this.m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine));
                        this.pSprite_TextTally.QueueFade(currentTime, 0f, 1f, 250f);
                        this.pSprite_TextTally.QueueFade(currentTime + 2850f, 1f, 0f, 250f);
                        // The tally sound is queued on the dummy sprite at the current time, while
                        // the free-spin music stops at once.
                        this.pSprite_ForDragDummySprite.QueuePlaySound(currentTime, this.pSample_Forbidden_Dragons_Bonus_Tally, false);
                        this.StopFreeSpinMusic();
                        this.pSprite_ForDragDummySprite.QueueDummyAction(currentTime, 3500f);
                        this.pSprite_TallyBox.QueueDummyAction(currentTime, 3500f);
                        break;
                    }

                case 4:
                    {
                        // Placard and count fade in over 250 ms and start fading out at 2000 ms,
                        // well inside the 4000 ms timer.
                        this.pSprite_MoreFreeSpins.QueueFade(currentTime, 0f, 1f, 250f);
                        this.pSprite_MoreFreeSpins.QueueFade(currentTime + 2000f, 1f, 0f, 250f);
                        this.pSprite_TextFSAwarded.SetText(this.GetForDragFreeSpinsWon().ToString());
                        this.pSprite_TextFSAwarded.SetMidPosition(0.5f, 0.31f);
                        this.pSprite_TextFSAwarded.QueueFade(currentTime, 0f, 1f, 250f);
                        this.pSprite_TextFSAwarded.QueueFade(currentTime + 2000f, 1f, 0f, 250f);
                        // The added spins use the same counter-based table as the first award, so
                        // a three-reel retrigger adds 8.
                        this.AdjustNumberOfFreeSpins(this.GetForDragFreeSpinsWon(), true);
                        this.pSprite_ForDragDummySprite.QueueDummyAction(currentTime, 4000f);
                        break;
                    }
            }
        }

        /// <summary>
        /// Ticks the dummy timer before the base update, then for the tally (3) and retrigger (4)
        /// bonuses hands back to payout handling once all its queued actions are done; until then
        /// those bonuses just wait.
        /// </summary>
        public override void UpdateBonus()
        {
            this.UpdateGameOverlayLayer();
            base.UpdateBonus();
            switch (this.GetCurrentBonusID())
            {
                case 0:
                case 2:
                    {
                        break;
                    }

                case 1:
                    {
                        break;
                    }

                case 3:
                    {
                        if (this.pSprite_ForDragDummySprite.ActionsComplete())
                        {
                            this.CheckPayoutStatus();
                        }
                        break;
                    }

                case 4:
                    {
                        if (this.pSprite_ForDragDummySprite.ActionsComplete())
                        {
                            this.CheckPayoutStatus();
                        }
                        break;
                    }
            }
        }

        public override string GetTriggeredBonusText()
        {
            return string.Empty;
        }

        /// <summary>
        /// Reacts to each reel stopping: counts bonus reels, plays the landing animation and
        /// trigger sound, and asks for anticipation on the next reel when a bonus or a run of
        /// full-wild reels looks close. Reels 7 and 9 only count toward bonusSymbolsLanded when
        /// enough bonus reels landed before them, one for reel 7 and two for reel 9.
        /// </summary>
        public override void HandleReelLandedEvent(int reel, int row)
        {
            base.HandleReelLandedEvent(reel, row);
            float currentTime = PhantomUtil.PhantomGetTimeMS();
            bool anticipate = false;
            if (this.bonusSymbolsLanded >= 1 || reel != 7)
            {
                if (this.bonusSymbolsLanded >= 2 || reel != 9)
                {
                    // Any of the eight bonus ids anywhere on the reel, ignoring overlays, counts
                    // the reel once.
                    if (this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, 25, false) > 0 || this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, 26, false) > 0 || this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, 60, false) > 0 || this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, 61, false) > 0 || this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, 95, false) > 0 || this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, 96, false) > 0 || this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, 130, false) > 0 || this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, 131, false) > 0)
                    {
                        this.bonusSymbolsLanded++;
                        // Two bonus reels by the time reel 4 stops ask for anticipation on reel 5.
                        if (this.bonusSymbolsLanded >= 2 && reel == 4)
                        {
                            anticipate = true;
                        }
                        // Rows to scan: 4 on main reels, 12 on colossal reels.
                        int stateMachineHeight = 4;
                        if (reel >= 5)
                        {
                            stateMachineHeight = 12;
                        }
                        int currentReel = reel;
                        for (int i = 1; i <= stateMachineHeight; i++)
                        {
                            int slotImageIndex = this.GetSymbolImageIndex(currentReel, i);
                            if (this.SymbolIsBonus(slotImageIndex))
                            {
                                // Each landing pair becomes visible, plays frames 0–22 at 16 and
                                // fades out over 250 ms starting 1437.5 ms later; reading 16 as
                                // frames per second, 23 frames take 1.4375 s, so the fade begins
                                // as the last frame is reached.
                                this.pSprite_Main_BonusLandingAnim[currentReel, i].SetFadeLevel(1f);
                                this.pSprite_Main_BonusLandingAnim[currentReel, i].QueueTileMapAnimation(currentTime, 0, 22, 16f);
                                this.pSprite_Main_BonusLandingAnim[currentReel, i].QueueFade(currentTime + 1437.5f, 0f, 250f);
                                this.pSprite_Col_BonusLandingAnim[currentReel, i].SetFadeLevel(1f);
                                this.pSprite_Col_BonusLandingAnim[currentReel, i].QueueTileMapAnimation(currentTime, 0, 22, 16f);
                                this.pSprite_Col_BonusLandingAnim[currentReel, i].QueueFade(currentTime + 1437.5f, 0f, 250f);
                                if (reel != 9)
                                {
                                    currentReel++;
                                }

                                if (reel == 9)
                                {
                                    i++;
                                }
                            }
                        }
                    }
                }
            }

            // Two bonus reels by the time reel 3, 4, 6 or 8 stops ask for anticipation on the next
            // reel.
            if (this.bonusSymbolsLanded >= 2 && (reel == 3 || reel == 4 || reel == 6 || reel == 8))
            {
                anticipate = true;
            }
            int numSoundOptions = 3;
            numSoundOptions -= this.m_nBonusTriggerSoundsPlayed;
            // The bonus counter rises for every eligible reel with a bonus image, and the sound is
            // picked by the new count. Reels up to 6 always play it, reel 7 only when the count is
            // now at least 2 and reel 9 only at 3 or more; e.g. bonus images on reels 0, 2 and 7
            // make the count 3 at reel 7, so pSample_BonusTrigArray[3], a TRIG2, plays. A first
            // bonus on reel 7 still raises the count to 1 but stays silent.
            if (this.DidABonusSymbolLand(reel))
            {
                this.m_nBonusTriggerSoundsPlayed++;
                if (reel <= 6)
                {
                    this.pSample_BonusTrigArray[this.m_nBonusTriggerSoundsPlayed].Play();
                }
                else if (reel == 7 && this.m_nBonusTriggerSoundsPlayed >= 2)
                {
                    this.pSample_BonusTrigArray[this.m_nBonusTriggerSoundsPlayed].Play();
                }
                else if (reel == 9 && this.m_nBonusTriggerSoundsPlayed >= 3)
                {
                    this.pSample_BonusTrigArray[this.m_nBonusTriggerSoundsPlayed].Play();
                }
            }

            if (anticipate)
            {
                this.DoReelAnticipation(reel + 1);
            }

            // A main reel counts as full wild when all four rows show the current mode's wild.
            if (reel < 5 && this.GetNumberOfSymbolsOnReel(reel, this.GetWildSymbol(), true) == 4)
            {
                this.bFullReelWild[reel] = true;
            }

            // Through reel 3, two or more full-wild reels among those stopped so far ask for
            // anticipation on the next reel; full wilds on reels 0 and 2 trigger it when reel 2
            // stops and again when reel 3 stops.
            if (reel <= 3)
            {
                int count = 0;
                for (int i = 0; i <= reel; i++)
                {
                    if (this.bFullReelWild[i])
                    {
                        count++;
                    }
                }

                if (count > 1)
                {
                    this.DoReelAnticipation(reel + 1);
                }
            }
        }

        /// <summary>
        /// Free-spin lines with payline % 4 != 0, the same test DoesAWinningPaylineTouchSymbolSpot
        /// uses to place a line on the colossal reels, pay 5x: payline 9 gets 5 and payline 8 gets
        /// 1. Outside free spins every line pays 1x.
        /// </summary>
        public override int GetMultiplierForPayline(int payline)
        {
            int multiplier;
            if (payline % 4 != 0 && this.m_bDoingFreeSpins)
            {
                multiplier = 5;
            }
            else
            {
                multiplier = 1;
            }

            return multiplier;
        }

        /// <summary>
        /// In free spins it evaluates the paylines once only to see whether any 5x line won, clears
        /// that result again and, if so, pops the 5X badge; the base call then does the real payout
        /// from an empty list. Badge timeline: scale 0.5 → 1.1 over 250 ms while fading in over 150
        /// ms, settle to 1.0 from 300 ms, fade out from 800 ms.
        /// </summary>
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
        {
            if (this.m_bDoingFreeSpins)
            {
                bool tripleBars = false;
                this.ClearWinningLines();
                this.DoPaylinePayouts();
                for (int i = 0; i < this.currentWinningLines.Size(); i++)
                {
                    if (this.currentWinningLines[i].paylineIndex % 4 != 0)
                    {
                        tripleBars = true;
                    }
                }

                this.ClearWinningLines();
                if (tripleBars)
                {
                    this.pSprite_5X.QueueScale(PhantomUtil.PhantomGetTimeMS(), 0.5f, 1.1f, 250f);
                    this.pSprite_5X.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 150f);
                    this.pSprite_5X.QueueScale(PhantomUtil.PhantomGetTimeMS() + 300f, 1.1f, 1f, 150f);
                    this.pSprite_5X.QueueFade(PhantomUtil.PhantomGetTimeMS() + 800f, 1f, 0f, 150f);
                }
            }

            base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayouts);
        }

        /// <summary>
        /// Pays the bonus symbols as a scatter. Each reel adds 1 for a main-grid bonus image and 1
        /// for a colossal one; the total is clamped to 0–5 and looked up in the bonus top's pay
        /// table times total bet. Bonus images on reels 0, 2, 4 and 7 give 4 and pay
        /// GetSymbolPayout(top, 4) × total bet, times the payout and power multipliers. Only a
        /// positive value creates a line, which highlights the first bonus cell on each reel, joins
        /// the winning lines and broadcasts a scatter-pay event.
        /// </summary>
        public override void SetScatterPayout()
        {
            WinningLineInfo line = new WinningLineInfo();
            int numBonusReels = 0;
            int numReelsElligibleForBonus = this.m_iTotalNumberOfReels;
            for (int i = 0; i < this.m_iTotalNumberOfReels; i++)
            {
                if (this.GetNumberOfSymbolsOnReelIgnoringOverlays(i, this.GetBonusSymbolTop(), false) + this.GetNumberOfSymbolsOnReelIgnoringOverlays(i, this.GetBonusSymbolBottom(), false) > 0)
                {
                    numBonusReels++;
                }

                if (this.GetNumberOfSymbolsOnReelIgnoringOverlays(i, this.GetColossalBonusSymbolTop(), false) + this.GetNumberOfSymbolsOnReelIgnoringOverlays(i, this.GetColossalBonusSymbolBottom(), false) > 0)
                {
                    numBonusReels++;
                }
            }

            // The clamp keeps the count inside the 0–5 range passed to the pay lookup.
            numBonusReels = Mathf.Clamp(numBonusReels, 0, 5);
            long value = this.GetSymbolPayout(this.GetBonusSymbolTop(), numBonusReels) * this.GetTotalBetAmount(false);
            if (value > 0L)
            {
                line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                line.paylineIndex = -1;
                line.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(this.m_eSlotType);
                line.creditsWon = value * this.GetMultiplierForPayout() * this.m_iPowerMultiplier;
                line.winningSymbolCount = numBonusReels;
                line.ClearWinningSymbols();
                line.AddWinningSymbol(this.GetBonusSymbolTop());
                for (int i = 0; i < numReelsElligibleForBonus; i++)
                {
                    bool elligibleSymbolFoundOnReel = false;
                    int stateMachineHeight = SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType) + 1;
                    if (i > 4)
                    {
                        stateMachineHeight = SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType) + 1;
                    }

                    for (int j = 1; !elligibleSymbolFoundOnReel && j < stateMachineHeight; j++)
                    {
                        int symbolOnReel = this.GetSymbolImageIndexIgnoringOverlays(i, j);
                        if (symbolOnReel == this.GetBonusSymbolTop() || symbolOnReel == this.GetBonusSymbolBottom() || symbolOnReel == this.GetColossalBonusSymbolTop() || symbolOnReel == this.GetColossalBonusSymbolBottom())
                        {
                            elligibleSymbolFoundOnReel = true;
                            line.AddSymbolOfInterest(i, j);
                        }
                    }
                }

                line.text = this.GetScatterPaidText(line.creditsWon);
                this.AddWinningLine(line);
                SlotEventDispatcher.Broadcast(new SlotEventScatterPay(numBonusReels, this.m_bDoingFreeSpins, line.creditsWon));
            }
        }

        /// <summary>
        /// Lists which other images substitute for a given one: base and free-spin main gold
        /// dragons A–D match each other within their bank, as do green A–D, and in the colossal
        /// banks the gold A–H and green A–H groups do the same. The control symbol is not in its
        /// own list, so an id against itself returns false, as does any pair outside these groups.
        /// </summary>
        public override bool SymbolCountsAsSymbol(int controlSymbol, int candidateSymbol)
        {
            switch (controlSymbol)
            {
                case 0:
                    {
                        if (candidateSymbol != 1 && candidateSymbol != 2 && candidateSymbol != 3)
                        {
                            return false;
                        }

                        return true;
                    }

                case 1:
                    {
                        if (candidateSymbol != 0 && candidateSymbol != 2 && candidateSymbol != 3)
                        {
                            return false;
                        }

                        return true;
                    }

                case 2:
                    {
                        if (candidateSymbol != 0 && candidateSymbol != 1 && candidateSymbol != 3)
                        {
                            return false;
                        }

                        return true;
                    }

                case 3:
                    {
                        if (candidateSymbol != 0 && candidateSymbol != 1 && candidateSymbol != 2)
                        {
                            return false;
                        }

                        return true;
                    }

                case 8:
                    {
                        if (candidateSymbol != 9 && candidateSymbol != 10 && candidateSymbol != 11)
                        {
                            return false;
                        }

                        return true;
                    }

                case 9:
                    {
                        if (candidateSymbol != 8 && candidateSymbol != 10 && candidateSymbol != 11)
                        {
                            return false;
                        }

                        return true;
                    }

                case 10:
                    {
                        if (candidateSymbol != 8 && candidateSymbol != 9 && candidateSymbol != 11)
                        {
                            return false;
                        }

                        return true;
                    }

                case 11:
                    {
                        if (candidateSymbol != 8 && candidateSymbol != 9 && candidateSymbol != 10)
                        {
                            return false;
                        }

                        return true;
                    }

                case 70:
                    {
                        if (candidateSymbol != 71 && candidateSymbol != 72 && candidateSymbol != 73)
                        {
                            return false;
                        }

                        return true;
                    }

                case 71:
                    {
                        if (candidateSymbol != 70 && candidateSymbol != 72 && candidateSymbol != 73)
                        {
                            return false;
                        }

                        return true;
                    }

                case 72:
                    {
                        if (candidateSymbol != 70 && candidateSymbol != 71 && candidateSymbol != 73)
                        {
                            return false;
                        }

                        return true;
                    }

                case 73:
                    {
                        if (candidateSymbol != 70 && candidateSymbol != 71 && candidateSymbol != 72)
                        {
                            return false;
                        }

                        return true;
                    }

                case 78:
                    {
                        if (candidateSymbol != 79 && candidateSymbol != 80 && candidateSymbol != 81)
                        {
                            return false;
                        }

                        return true;
                    }

                case 79:
                    {
                        if (candidateSymbol != 78 && candidateSymbol != 80 && candidateSymbol != 81)
                        {
                            return false;
                        }

                        return true;
                    }

                case 80:
                    {
                        if (candidateSymbol != 78 && candidateSymbol != 79 && candidateSymbol != 81)
                        {
                            return false;
                        }

                        return true;
                    }

                case 81:
                    {
                        if (candidateSymbol != 78 && candidateSymbol != 79 && candidateSymbol != 80)
                        {
                            return false;
                        }

                        return true;
                    }

                case 35:
                    {
                        if (candidateSymbol != 36 && candidateSymbol != 37 && candidateSymbol != 38 && candidateSymbol != 39 && candidateSymbol != 40 && candidateSymbol != 41 && candidateSymbol != 42)
                        {
                            return false;
                        }

                        return true;
                    }

                case 36:
                    {
                        if (candidateSymbol != 35 && candidateSymbol != 37 && candidateSymbol != 38 && candidateSymbol != 39 && candidateSymbol != 40 && candidateSymbol != 41 && candidateSymbol != 42)
                        {
                            return false;
                        }

                        return true;
                    }

                case 37:
                    {
                        if (candidateSymbol != 36 && candidateSymbol != 35 && candidateSymbol != 38 && candidateSymbol != 39 && candidateSymbol != 40 && candidateSymbol != 41 && candidateSymbol != 42)
                        {
                            return false;
                        }

                        return true;
                    }

                case 38:
                    {
                        if (candidateSymbol != 36 && candidateSymbol != 37 && candidateSymbol != 35 && candidateSymbol != 39 && candidateSymbol != 40 && candidateSymbol != 41 && candidateSymbol != 42)
                        {
                            return false;
                        }

                        return true;
                    }

                case 39:
                    {
                        if (candidateSymbol != 36 && candidateSymbol != 37 && candidateSymbol != 38 && candidateSymbol != 35 && candidateSymbol != 40 && candidateSymbol != 41 && candidateSymbol != 42)
                        {
                            return false;
                        }

                        return true;
                    }

                case 40:
                    {
                        if (candidateSymbol != 36 && candidateSymbol != 37 && candidateSymbol != 38 && candidateSymbol != 39 && candidateSymbol != 35 && candidateSymbol != 41 && candidateSymbol != 42)
                        {
                            return false;
                        }

                        return true;
                    }

                case 41:
                    {
                        if (candidateSymbol != 36 && candidateSymbol != 37 && candidateSymbol != 38 && candidateSymbol != 39 && candidateSymbol != 40 && candidateSymbol != 35 && candidateSymbol != 42)
                        {
                            return false;
                        }

                        return true;
                    }

                case 42:
                    {
                        if (candidateSymbol != 36 && candidateSymbol != 37 && candidateSymbol != 38 && candidateSymbol != 39 && candidateSymbol != 40 && candidateSymbol != 41 && candidateSymbol != 35)
                        {
                            return false;
                        }

                        return true;
                    }

                case 43:
                    {
                        if (candidateSymbol != 44 && candidateSymbol != 45 && candidateSymbol != 46 && candidateSymbol != 47 && candidateSymbol != 48 && candidateSymbol != 49 && candidateSymbol != 50)
                        {
                            return false;
                        }

                        return true;
                    }

                case 44:
                    {
                        if (candidateSymbol != 43 && candidateSymbol != 45 && candidateSymbol != 46 && candidateSymbol != 47 && candidateSymbol != 48 && candidateSymbol != 49 && candidateSymbol != 50)
                        {
                            return false;
                        }

                        return true;
                    }

                case 45:
                    {
                        if (candidateSymbol != 44 && candidateSymbol != 43 && candidateSymbol != 46 && candidateSymbol != 47 && candidateSymbol != 48 && candidateSymbol != 49 && candidateSymbol != 50)
                        {
                            return false;
                        }

                        return true;
                    }

                case 46:
                    {
                        if (candidateSymbol != 44 && candidateSymbol != 45 && candidateSymbol != 43 && candidateSymbol != 47 && candidateSymbol != 48 && candidateSymbol != 49 && candidateSymbol != 50)
                        {
                            return false;
                        }

                        return true;
                    }

                case 47:
                    {
                        if (candidateSymbol != 44 && candidateSymbol != 45 && candidateSymbol != 46 && candidateSymbol != 43 && candidateSymbol != 48 && candidateSymbol != 49 && candidateSymbol != 50)
                        {
                            return false;
                        }

                        return true;
                    }

                case 48:
                    {
                        if (candidateSymbol != 44 && candidateSymbol != 45 && candidateSymbol != 46 && candidateSymbol != 47 && candidateSymbol != 43 && candidateSymbol != 49 && candidateSymbol != 50)
                        {
                            return false;
                        }

                        return true;
                    }

                case 49:
                    {
                        if (candidateSymbol != 44 && candidateSymbol != 45 && candidateSymbol != 46 && candidateSymbol != 47 && candidateSymbol != 48 && candidateSymbol != 43 && candidateSymbol != 50)
                        {
                            return false;
                        }

                        return true;
                    }

                case 50:
                    {
                        if (candidateSymbol != 44 && candidateSymbol != 45 && candidateSymbol != 46 && candidateSymbol != 47 && candidateSymbol != 48 && candidateSymbol != 49 && candidateSymbol != 43)
                        {
                            return false;
                        }

                        return true;
                    }

                case 105:
                    {
                        if (candidateSymbol != 106 && candidateSymbol != 107 && candidateSymbol != 108 && candidateSymbol != 109 && candidateSymbol != 110 && candidateSymbol != 111 && candidateSymbol != 112)
                        {
                            return false;
                        }

                        return true;
                    }

                case 106:
                    {
                        if (candidateSymbol != 105 && candidateSymbol != 107 && candidateSymbol != 108 && candidateSymbol != 109 && candidateSymbol != 110 && candidateSymbol != 111 && candidateSymbol != 112)
                        {
                            return false;
                        }

                        return true;
                    }

                case 107:
                    {
                        if (candidateSymbol != 106 && candidateSymbol != 105 && candidateSymbol != 108 && candidateSymbol != 109 && candidateSymbol != 110 && candidateSymbol != 111 && candidateSymbol != 112)
                        {
                            return false;
                        }

                        return true;
                    }

                case 108:
                    {
                        if (candidateSymbol != 106 && candidateSymbol != 107 && candidateSymbol != 105 && candidateSymbol != 109 && candidateSymbol != 110 && candidateSymbol != 111 && candidateSymbol != 112)
                        {
                            return false;
                        }

                        return true;
                    }

                case 109:
                    {
                        if (candidateSymbol != 106 && candidateSymbol != 107 && candidateSymbol != 108 && candidateSymbol != 105 && candidateSymbol != 110 && candidateSymbol != 111 && candidateSymbol != 112)
                        {
                            return false;
                        }

                        return true;
                    }

                case 110:
                    {
                        if (candidateSymbol != 106 && candidateSymbol != 107 && candidateSymbol != 108 && candidateSymbol != 109 && candidateSymbol != 105 && candidateSymbol != 111 && candidateSymbol != 112)
                        {
                            return false;
                        }

                        return true;
                    }

                case 111:
                    {
                        if (candidateSymbol != 106 && candidateSymbol != 107 && candidateSymbol != 108 && candidateSymbol != 109 && candidateSymbol != 110 && candidateSymbol != 105 && candidateSymbol != 112)
                        {
                            return false;
                        }

                        return true;
                    }

                case 112:
                    {
                        if (candidateSymbol != 106 && candidateSymbol != 107 && candidateSymbol != 108 && candidateSymbol != 109 && candidateSymbol != 110 && candidateSymbol != 111 && candidateSymbol != 105)
                        {
                            return false;
                        }

                        return true;
                    }

                case 113:
                    {
                        if (candidateSymbol != 114 && candidateSymbol != 115 && candidateSymbol != 116 && candidateSymbol != 117 && candidateSymbol != 118 && candidateSymbol != 119 && candidateSymbol != 120)
                        {
                            return false;
                        }

                        return true;
                    }

                case 114:
                    {
                        if (candidateSymbol != 113 && candidateSymbol != 115 && candidateSymbol != 116 && candidateSymbol != 117 && candidateSymbol != 118 && candidateSymbol != 119 && candidateSymbol != 120)
                        {
                            return false;
                        }

                        return true;
                    }

                case 115:
                    {
                        if (candidateSymbol != 114 && candidateSymbol != 113 && candidateSymbol != 116 && candidateSymbol != 117 && candidateSymbol != 118 && candidateSymbol != 119 && candidateSymbol != 120)
                        {
                            return false;
                        }

                        return true;
                    }

                case 116:
                    {
                        if (candidateSymbol != 114 && candidateSymbol != 115 && candidateSymbol != 113 && candidateSymbol != 117 && candidateSymbol != 118 && candidateSymbol != 119 && candidateSymbol != 120)
                        {
                            return false;
                        }

                        return true;
                    }

                case 117:
                    {
                        if (candidateSymbol != 114 && candidateSymbol != 115 && candidateSymbol != 116 && candidateSymbol != 113 && candidateSymbol != 118 && candidateSymbol != 119 && candidateSymbol != 120)
                        {
                            return false;
                        }

                        return true;
                    }

                case 118:
                    {
                        if (candidateSymbol != 114 && candidateSymbol != 115 && candidateSymbol != 116 && candidateSymbol != 117 && candidateSymbol != 113 && candidateSymbol != 119 && candidateSymbol != 120)
                        {
                            return false;
                        }

                        return true;
                    }

                case 119:
                    {
                        if (candidateSymbol != 114 && candidateSymbol != 115 && candidateSymbol != 116 && candidateSymbol != 117 && candidateSymbol != 118 && candidateSymbol != 113 && candidateSymbol != 120)
                        {
                            return false;
                        }

                        return true;
                    }

                case 120:
                    {
                        if (candidateSymbol != 114 && candidateSymbol != 115 && candidateSymbol != 116 && candidateSymbol != 117 && candidateSymbol != 118 && candidateSymbol != 119 && candidateSymbol != 113)
                        {
                            return false;
                        }

                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Mixed-dragon pays by count: any gold group pays 25, 50 or 250 for 3, 4 or 5, any green
        /// group 20, 40 or 200, across all four banks; other counts and other symbols pay 0.
        /// </summary>
        public override int GetAnySymbolPay(int symbolType, int count)
        {
            switch (symbolType)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 41:
                case 42:
                case 70:
                case 71:
                case 72:
                case 73:
                    {
                        if (count == 3)
                        {
                            return 25;
                        }

                        if (count == 4)
                        {
                            return 50;
                        }

                        if (count != 5)
                        {
                            return 0;
                        }

                        return 250;
                    }
                case 8:
                case 9:
                case 10:
                case 11:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                case 48:
                case 49:
                case 50:
                case 78:
                case 79:
                case 80:
                case 81:
                    {
                        if (count == 3)
                        {
                            return 20;
                        }

                        if (count == 4)
                        {
                            return 40;
                        }

                        if (count != 5)
                        {
                            return 0;
                        }

                        return 200;
                    }
                case 105:
                case 106:
                case 107:
                case 108:
                case 109:
                case 110:
                case 111:
                case 112:
                    {
                        if (count == 3)
                        {
                            return 25;
                        }

                        if (count == 4)
                        {
                            return 50;
                        }

                        if (count != 5)
                        {
                            return 0;
                        }

                        return 250;
                    }
                case 113:
                case 114:
                case 115:
                case 116:
                case 117:
                case 118:
                case 119:
                case 120:
                    {
                        if (count == 3)
                        {
                            return 20;
                        }

                        if (count == 4)
                        {
                            return 40;
                        }

                        if (count != 5)
                        {
                            return 0;
                        }

                        return 200;
                    }
            }
            return 0;
        }

        /// <summary>
        /// Only the base main-grid groups have ranks, gold 1 and green 2, matching InitSymbolPays;
        /// every other id returns -1.
        /// </summary>
        public override int GetAnyPaySymbolRank(int payingSymbolType)
        {
            int retVal;
            switch (payingSymbolType)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    {
                        retVal = 1;
                        break;
                    }
                case 8:
                case 9:
                case 10:
                case 11:
                    {
                        retVal = 2;
                        break;
                    }
                default:
                    {
                        retVal = -1;
                        break;
                    }
            }

            return retVal;
        }

        /// <summary>
        /// In the base game it defers to the base class. In free spins it picks a payout sound step
        /// from the win in bet-per-line units, shifts it by one for high or low bets, keeps it in
        /// 1–16 and uses it to set how long the free-spin music waits before fading back in, then
        /// starts the credit counter from the free-spin win total.
        /// </summary>
        public override void PlayPayingOutSound()
        {
            if (!this.m_bDoingFreeSpins)
            {
                base.PlayPayingOutSound();
                return;
            }
            // Win measured in bets per line; a win of 600 at 2 per line gives 300, which is above
            // 281, so step 10. The thresholds skip step 7: above 161 gives 6 and above 201 gives
            // 8.
            long winAmount = this.GetTotalWinAmount() / this.m_iBetPerLine;
            int paySoundNum = 0;
            if (winAmount > 10000000L)
            {
                paySoundNum = 16;
            }
            else if (winAmount > 1500L)
            {
                paySoundNum = 15;
            }
            else if (winAmount > 1250L)
            {
                paySoundNum = 14;
            }
            else if (winAmount > 1000L)
            {
                paySoundNum = 13;
            }
            else if (winAmount > 800L)
            {
                paySoundNum = 12;
            }
            else if (winAmount > 520L)
            {
                paySoundNum = 11;
            }
            else if (winAmount > 281L)
            {
                paySoundNum = 10;
            }
            else if (winAmount > 241L)
            {
                paySoundNum = 9;
            }
            else if (winAmount > 201L)
            {
                paySoundNum = 8;
            }
            else if (winAmount > 161L)
            {
                paySoundNum = 6;
            }
            else if (winAmount > 129L)
            {
                paySoundNum = 5;
            }
            else if (winAmount > 97L)
            {
                paySoundNum = 4;
            }
            else if (winAmount > 65L)
            {
                paySoundNum = 3;
            }
            else if (winAmount > 41L)
            {
                paySoundNum = 2;
            }
            else
            {
                paySoundNum = 1;
            }

            // A total bet above two thirds of lines × maximum bet per line moves up a step, below
            // one third moves down; with 100 lines and a maximum of 30 per line the bounds are
            // 2000 and 1000, so 25 per line (2500) adds one.
            if (this.m_iBetPerLine * this.m_iPaylinesBetCount > (long)this.m_iNumberOfPaylines * this.GetMaxBetPerLine() * 2.0 / 3.0)
            {
                paySoundNum++;
            }
            else if (this.m_iBetPerLine * this.m_iPaylinesBetCount < (long)this.m_iNumberOfPaylines * this.GetMaxBetPerLine() / 3.0)
            {
                paySoundNum--;
            }

            // Keeps the step within 1–16.
            if (paySoundNum <= 0)
            {
                paySoundNum = 1;
            }
            else if (paySoundNum > 16)
            {
                paySoundNum = 16;
            }

            if (!bShowingBigWin && !this.m_bDoingFreeSpins)
            {
                switch (paySoundNum)
                {
                    case 1:
                    default:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 0f;
                            break;
                        }
                    case 2:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 0f;
                            break;
                        }
                    case 3:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 450f;
                            break;
                        }
                    case 4:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 900f;
                            break;
                        }
                    case 5:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 1200f;
                            break;
                        }
                    case 6:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 1500f;
                            break;
                        }
                    case 7:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 2400f;
                            break;
                        }
                    case 8:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 2800f;
                            break;
                        }
                    case 9:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 3500f;
                            break;
                        }
                    case 10:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 3700f;
                            break;
                        }
                    case 11:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 5400f;
                            break;
                        }
                    case 12:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 6800f;
                            break;
                        }
                    case 13:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 9800f;
                            break;
                        }
                    case 14:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 15500f;
                            break;
                        }
                    case 15:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 22250f;
                            break;
                        }
                    case 16:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 28000f;
                            break;
                        }
                    case 17:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 34000f;
                            break;
                        }
                    case 18:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 39500f;
                            break;
                        }
                    case 19:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 48000f;
                            break;
                        }
                }
            }
            else if (!bShowingBigWin && this.m_bDoingFreeSpins)
            {
                // Free-spin delay table: steps 1 and 2 wait 25 ms, step 10 waits 3700 ms, step 16
                // waits 28000 ms.
                switch (paySoundNum)
                {
                    case 1:
                    default:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 25f;
                            break;
                        }
                    case 2:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 25f;
                            break;
                        }
                    case 3:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 450f;
                            break;
                        }
                    case 4:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 900f;
                            break;
                        }
                    case 5:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 1200f;
                            break;
                        }
                    case 6:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 1500f;
                            break;
                        }
                    case 7:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 2400f;
                            break;
                        }
                    case 8:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 2800f;
                            break;
                        }
                    case 9:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 3500f;
                            break;
                        }
                    case 10:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 3700f;
                            break;
                        }
                    case 11:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 5400f;
                            break;
                        }
                    case 12:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 6800f;
                            break;
                        }
                    case 13:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 9800f;
                            break;
                        }
                    case 14:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 15500f;
                            break;
                        }
                    case 15:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 22250f;
                            break;
                        }
                    case 16:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 28000f;
                            break;
                        }
                    case 17:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 34000f;
                            break;
                        }
                    case 18:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 39500f;
                            break;
                        }
                    case 19:
                        {
                            this.m_fFreeSpinsMusicFadeInDelay = 48000f;
                            break;
                        }
                }
            }
            else if (bShowingBigWin)
            {
                this.m_fFreeSpinsMusicFadeInDelay = 15500f;
            }

            if (!bShowingBigWin)
            {
                this.payoutMusic.SetFadeIn(25f);
            }
            // The counter runs from the free-spin total in free spins or from the credit balance
            // otherwise, and the music fade-in timer starts now.
            this.m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
            if (this.m_bDoingFreeSpins)
            {
                this.m_iCreditCounterStartValue = this.m_i64FreeSpinWinAmount;
                this.m_iCreditCounterWinValue = (long)this.GetTotalWinAmount();
            }
            else
            {
                this.m_iCreditCounterStartValue = this.m_iCredits;
                this.m_iCreditCounterWinValue = (long)this.GetTotalWinAmount();
            }
            this.m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
            this.m_bShouldDoFreeSpinMusicFadeIn = true;
        }

        /// <summary>
        /// Starts the free-spin entry sequence at step 1 after the base has set up the trigger.
        /// </summary>
        public override void InitFreeSpinsTriggered()
        {
            base.InitFreeSpinsTriggered();
            this.m_eSubGameState = 1;
        }

        /// <summary>
        /// Finishes leaving free spins once the tally box's queued fades are done: undims,
        /// crossfades over 25 ms back to the saved base reels, clears the free-spin flag, records
        /// stats, reports the free-spin winnings, restores base reel probabilities and zeroes the
        /// pending payout before handing control back to payout handling.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            if (this.pSprite_TallyBox.ActionsComplete())
            {
                // The overlay fades from 0.85, the level the tally set, to 0 over 250 ms.
                this.pSprite_DarkOverlay.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.85f, 0f, 250f);
                this.SetReelsToFadeOut(25f);
                this.SetSavedReelsToFadeIn(25f);
                this.m_bDoingFreeSpins = false;
                this.AdjustFreeSpinStats();
                // Reports the free-spin total, denomination, the bDreamWorld flag and the last
                // free-spin id.
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(this.m_i64FreeSpinWinAmount, (int)this.m_eCurrentDenomination, this.bDreamWorld, this.m_iLastFreeSpinsID));
                this.ClearWinningLines();
                this.InitReelProbs();
                this.RestoreSavedReels();
                this.m_i64CreditsToPayout = 0L;
                this.m_iWinAmount = 0L;
                this.StopFreeSpinMusic();
                this.m_bPaidOutThisSpin = false;
                this.CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Runs the free-spin entry one step per call. Step 1 waits out the trigger display time,
        /// then queues the flames, sound and transition text and uses the 5X sprite as a 1900 ms
        /// timer. Step 4 swaps the game into free spins behind the flames, shows the award with the
        /// touch-to-start button and sets a 500 ms timer; step 5 waits for it, step 6 waits for a
        /// mouse release, and step 7 returns to payouts in free-spin mode with the sub-state back
        /// at 0.
        /// </summary>
        public override void UpdateFreeSpinsTriggeredState()
        {
            float currentTime = PhantomUtil.PhantomGetTimeMS();
            if (this.m_eSubGameState == 1)
            {
                // fTimeToShowTriggered comes from the bonus on top of the stack, 3000 ms for a
                // base-game award.
                if (PhantomUtil.PhantomGetTimeMS() - this.m_fStateUpdateTimer > this.m_CurrentBonusStack.Last().fTimeToShowTriggered)
                {
                    this.pSprite_TransitionFlames.QueuePlaySound(currentTime, this.pSample_VanHelsing_BonusOpen, false);
                    // Flames play frames 0–39 at 14, about 2857 ms reading 14 as frames per
                    // second; the text grows 0 → 1.1 over 500 ms, settles to 1.0 over 200 ms and
                    // fades out 2000 ms after the start.
                    this.pSprite_TransitionFlames.QueueTileMapAnimation(currentTime, 0, 39, 14f);
                    this.pSprite_TransitionFlames.QueueFade(currentTime, 0f, 1f, 50f);
                    this.pSprite_TransitionText.QueueFade(currentTime, 0f, 1f, 50f);
                    this.pSprite_TransitionText.QueueScale(currentTime, 0f, 1.1f, 500f);
                    currentTime += 500f;
                    this.pSprite_TransitionText.QueueScale(currentTime, 1.1f, 1f, 200f);
                    currentTime += 1500f;
                    this.pSprite_TransitionText.QueueFade(currentTime, 1f, 0f, 200f);
                    // The 5X badge is still faded out, so its queued dummy action is only a 1900
                    // ms timer that step 4 polls.
                    this.pSprite_5X.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1900f);
                    // A 3250 ms dummy action on pSprite_DummySprite, starting 2000 ms from now.
                    this.pSprite_DummySprite.QueueDummyAction(currentTime, 3250f);
                    this.m_eSubGameState = 4;
                }
            }
            else if (this.m_eSubGameState == 2)
            {
                if (this.pSprite_DummySprite.ActionsComplete())
                {
                    this.m_eSubGameState = 4;
                }
            }
            else if (this.m_eSubGameState == 4)
            {
                // After the timer the switch happens while the flames still cover the reels: mode
                // flag, idle symbols, saved base reels, free-spin probabilities and a 50 ms
                // crossfade to the free-spin reels.
                if (this.pSprite_5X.ActionsComplete())
                {
                    this.pSprite_TransitionFlames.QueueFade(currentTime + 7050f, 1f, 0f, 50f);
                    // The intro sound is queued 250 ms from now; step 6 stops it on the click.
                    this.pSprite_DummySprite.QueuePlaySound(currentTime + 250f, this.pSample_Forbidden_Dragons_Intro, true);
                    this.m_bDoingFreeSpins = true;
                    this.SetAllSymbolsState(SymbolStates.IDLE);
                    this.ClearWinningLines();
                    this.SetSavedReels();
                    this.InitFreeSpinReelProbs();
                    this.SetSavedReelsToFadeOut(50f);
                    this.SetReelsToFadeIn(50f);
                    this.m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
                    this.m_bShouldDoFreeSpinMusicFadeIn = true;
                    // Clears the win highlights on all five columns, and for each colossal column
                    // whose first shrinking wild is active, remembers it in bSavedShrinkingWilds
                    // and deactivates all twelve cells so TransitionOutOfFreeSpins can restore it.
                    for (int i = 0; i < 5; i++)
                    {
                        this.pBigWinScatter[i].SetFadeLevel(0f);
                        this.pColossalWinScatter[i].SetFadeLevel(0f);
                        for (int j = 0; j < SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType); j++)
                        {
                            if (j <= SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType))
                            {
                                this.pSprite_BigWinSmall[i, j].SetFadeLevel(0f);
                            }
                            this.pSprite_ColossalWinSmall[i, j].SetFadeLevel(0f);
                        }
                        if (this.shrinkingWilds[i, 0].GetIsActive())
                        {
                            this.bSavedShrinkingWilds[i] = true;
                            for (int j = 0; j < 12; j++)
                            {
                                this.shrinkingWilds[i, j].Deactivate();
                            }
                        }
                    }
                    this.pSprite_TransitionFlames.QueueFade(currentTime, 1f, 0f, 625f);
                    this.touchToStartButton.SetVisible(true);
                    this.touchToStartButton.SetEnabled(true);
                    this.touchToStartButton.SetFadeLevel(1f);
                    this.pSprite_TextFSAwarded.SetMidPosition(0.5f, 0.2f);
                    // The award count comes from the bonus that triggered, the iFreeSpinCount set
                    // in AddPrePayBonusRoundsToQueue.
                    this.pSprite_TextFSAwarded.SetText(this.m_CurrentBonusStack.Last().iFreeSpinCount.ToString());
                    this.pSprite_FreeSpinsAwarded.SetFadeLevel(1f);
                    this.pSprite_TextFSAwarded.SetFadeLevel(1f);
                    // The dark overlay sits at 0.6 behind the award until the click clears it.
                    this.pSprite_DarkOverlay.SetFadeLevel(0.6f);
                    this.pSprite_5X.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 500f);
                    this.m_eSubGameState = 5;
                }
            }
            else if (this.m_eSubGameState == 5)
            {
                if (this.pSprite_5X.ActionsComplete())
                {
                    this.m_eSubGameState = 6;
                }
            }
            else if (this.m_eSubGameState == 6)
            {
                // Input.GetMouseButtonUp(0) is true only in the frame the left button is released,
                // so one click starts the spins.
                if (Input.GetMouseButtonUp(0))
                {
                    this.StartFreeSpinMusic();
                    this.pSample_Forbidden_Dragons_Intro.Stop();
                    this.pSprite_DummySprite.QueueStopSound(currentTime, this.pSample_Forbidden_Dragons_Intro, false);
                    this.touchToStartButton.SetVisible(false);
                    this.touchToStartButton.SetEnabled(false);
                    this.pSprite_FreeSpinsAwarded.SetFadeLevel(0f);
                    this.pSprite_TextFSAwarded.SetFadeLevel(0f);
                    this.pSprite_DarkOverlay.SetFadeLevel(0f);
                    this.m_eSubGameState = 7;
                }
            }
            else if (this.m_eSubGameState == 7)
            {
                // Free spins begin: payouts resume, the started event is sent and all-lines-shown
                // is set so no earlier paylines cycle; both timers restart from now.
                this.m_eSubGameState = 0;
                this.m_eGameState = GameStates.SHOWING_PAYOUTS;
                this.m_bDoingFreeSpins = true;
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
                this.m_bShownAllWinningPaylines = true;
                this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                this.m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        public override PhantomSample GetFreeSpinMusicSoundFilename()
        {
            return this.pSample_Forbidden_Dragons_Loop;
        }

        /// <summary>
        /// Starts the free-spin music loop unless one is already playing, and sets up the payout
        /// loop muted; PlayPayingOutSound fades it in on a win.
        /// </summary>
        public override void StartFreeSpinMusic()
        {
            // Only runs when a music sample exists and m_pSampleFreeSpinMusic is absent or silent;
            // the loop sample then replaces the field, is set to the music category and fades in.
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
            }
            // The payout loop starts at volume 0, so it stays silent until a payout fades it in.
            this.payoutMusic.Loop(this.pSample_Forbidden_Dragons_Bangup_Loop, null, 125f);
            this.payoutMusic.SetVolume(0);
        }

        public override void PlayStinger()
        {
            this.pSample_Forbidden_Dragons_Bangup_End.Play();
        }

        /// <summary>
        /// The free-spin info text draws over the base banners only while free spins run.
        /// </summary>
        public override void RenderGameLogoAndInfoBanners()
        {
            base.RenderGameLogoAndInfoBanners();
            if (this.m_bDoingFreeSpins)
            {
                this.pSprite_FSInfoText.Update();
                this.pSprite_FSInfoText.Draw();
            }
        }

        /// <summary>
        /// Leaves free spins: sets the transition state, resets free-spin variables and lines,
        /// starts the state timer and, when shrinking wilds are used, turns every active cell into
        /// a colossal wild symbol on reel i + 5, row j + 1 and deactivates it, then re-activates
        /// the columns saved when free spins began.
        /// </summary>
        public override void TransitionOutOfFreeSpins()
        {
            this.m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
            this.ResetFreeSpinSpecificVariables();
            this.ClearWinningLines();
            this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
            this.SetGoldBoxesFadeLevel(0f);
            if (this.usesShrinkingWilds)
            {
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 12; j++)
                    {
                        if (this.shrinkingWilds[i, j].GetIsActive())
                        {
                            // GetColossalWildSymbol reads m_bDoingFreeSpins, so the id written
                            // depends on that flag at this point: 129 while it is set, 59
                            // otherwise.
                            this.slotReels[i + 5].SetSymbolType(j + 1, this.GetColossalWildSymbol());
                            this.shrinkingWilds[i, j].Deactivate();
                        }
                    }
                }
                for (int i = 0; i < 5; i++)
                {
                    if (this.bSavedShrinkingWilds[i])
                    {
                        // Restores every row of a saved column at once and clears its saved flag,
                        // so the column is restored only once.
                        for (int j = 0; j < SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType); j++)
                        {
                            this.shrinkingWilds[i, j].InstantActivate(10f);
                        }
                        this.bSavedShrinkingWilds[i] = false;
                    }
                }
            }
        }

        /// <summary>
        /// Picks the reel plate by state. While the free-spin trigger shows, the base plate draws
        /// and the free-spin plate is added on top from step 5. When leaving free spins, the
        /// free-spin plate draws over the base one with alpha 1 − min(t / 2000, 1), half faded 1000
        /// ms after the state change and gone at 2000 ms. During free spins the free-spin plate
        /// draws, falling back to the base one if it is null; otherwise the base plate draws.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            if (SlotGame.CONFIG_drawCaseTexture)
            {
                this.slotCaseDrawable.DrawMid(0.5f, 0.5f, null);
            }
            RenderTransform ReelPlategtfs = new RenderTransform();
            ReelPlategtfs.xScale = FiveReelSlotGame.reelPlateXScale;
            ReelPlategtfs.yScale = FiveReelSlotGame.reelPlateYScale;
            RenderTransform ReelPlategt = new RenderTransform();
            ReelPlategt.xScale = FiveReelSlotGame.reelPlateXScale;
            ReelPlategt.yScale = FiveReelSlotGame.reelPlateYScale;
            if (this.m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                ReelPlategtfs.color.a = 1f;
                if (this.reelPlateDrawable != null)
                {
                    this.reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, ReelPlategt);
                }

                // From step 5 on, the free-spin plate is drawn over the base plate, so it appears
                // with the award and stays through the click.
                if (this.m_eSubGameState == 5 || this.m_eSubGameState == 6 || this.m_eSubGameState == 7)
                {
                    if (this.freeSpinReelPlateDrawable != null)
                    {
                        this.freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, ReelPlategt);
                    }
                }
            }
            else if (this.m_eGameState == GameStates.TRANSITION_OUT_OF_FREE_SPINS)
            {
                // Mathf.Max over a one-element array returns that element, so the alpha is 1 −
                // min(elapsed / 2000, 1).
                ReelPlategtfs.color.a = 1f - Mathf.Min(Mathf.Max(new float[]
				{
					this.GetLastStateUpdateTimeMS() / 2000f
				}), 1f);
                if (this.reelPlateDrawable != null)
                {
                    this.reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, ReelPlategt);
                }

                if (this.freeSpinReelPlateDrawable != null)
                {
                    this.freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, ReelPlategtfs);
                }
            }
            else if (this.m_bDoingFreeSpins)
            {
                if (this.freeSpinReelPlateDrawable != null)
                {
                    this.freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, ReelPlategt);
                }
                else if (this.reelPlateDrawable != null)
                {
                    this.reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, ReelPlategt);
                }
            }
            else if (this.reelPlateDrawable != null)
            {
                this.reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, ReelPlategt);
            }
        }

        /// <summary>
        /// Places, updates and draws the bonus-landing sprites. Each reel's anchor comes from a
        /// bonus image's cell position, shifted by a fixed amount plus the reel's fCurrentYOffset;
        /// all 260 sprites are then updated and drawn with clipping: main sprites for reels 0–4,
        /// rows 1–4 inside the main rectangle, colossal sprites for reels 0–9, rows 1–12 inside the
        /// colossal one.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();
            for (int a = 0; a < 10; a++)
            {
                for (int b = 0; b < 13; b++)
                {
                    if (this.GetNumberOfSymbolsOnReel(a, this.GetBonusSymbolTop(), false) > 0)
                    {
                        this.pPoint_Main_BonusLandingPositions[a] = SlotUtilityFunctions.GetSymbolMidPosition(a, b, this.m_eSlotType);
                        // Offsets are fractions of screen height: 0.049305554 × 720 = 35.5 pixels,
                        // added for a main top image and subtracted for a bottom one; the colossal
                        // offsets are 21 pixels for a top and 26 for a bottom.
                        this.pPoint_Main_BonusLandingPositions[a].y += 0.049305554f + this.slotReels[a].fCurrentYOffset;
                    }
                    else if (this.GetNumberOfSymbolsOnReel(a, this.GetBonusSymbolBottom(), false) > 0 && this.GetNumberOfSymbolsOnReel(a, this.GetBonusSymbolTop(), false) == 0)
                    {
                        this.pPoint_Main_BonusLandingPositions[a] = SlotUtilityFunctions.GetSymbolMidPosition(a, b, this.m_eSlotType);
                        this.pPoint_Main_BonusLandingPositions[a].y += -0.049305554f + this.slotReels[a].fCurrentYOffset;
                    }

                    if (this.GetNumberOfSymbolsOnReel(a, this.GetColossalBonusSymbolTop(), false) > 0)
                    {
                        this.pPoint_Col_BonusLandingPositions[a] = SlotUtilityFunctions.GetSymbolMidPosition(a, b, this.m_eSlotType);
                        this.pPoint_Col_BonusLandingPositions[a].y += 0.029166667f + this.slotReels[a].fCurrentYOffset;
                    }
                    else if (this.GetNumberOfSymbolsOnReel(a, this.GetColossalBonusSymbolBottom(), false) > 0 && this.GetNumberOfSymbolsOnReel(a, this.GetColossalBonusSymbolTop(), false) == 0)
                    {
                        // The colossal bottom-only case takes its position from the row where that
                        // bottom image sits on the reel rather than from the loop row.
                        this.pPoint_Col_BonusLandingPositions[a] = SlotUtilityFunctions.GetSymbolMidPosition(a, this.GetSymbolRowOnReel(a, this.GetColossalBonusSymbolBottom()), this.m_eSlotType);
                        this.pPoint_Col_BonusLandingPositions[a].y += -0.036111113f + this.slotReels[a].fCurrentYOffset;
                    }

                    this.pSprite_Main_BonusLandingAnim[a, b].SetMidPosition(this.pPoint_Main_BonusLandingPositions[a]);
                    this.pSprite_Col_BonusLandingAnim[a, b].SetMidPosition(this.pPoint_Col_BonusLandingPositions[a]);
                }
            }

            for (int a = 0; a < 10; a++)
            {
                for (int b = 0; b < 13; b++)
                {
                    this.pSprite_Main_BonusLandingAnim[a, b].Update();
                    this.pSprite_Col_BonusLandingAnim[a, b].Update();
                }
            }
            // Each clip rectangle is unset before the next is set, so clipping does not carry into
            // later drawing.
            DrawUtils.SetClipRect(this.pRect_MainReels);
            for (int a = 0; a < 5; a++)
            {
                for (int b = 1; b < 5; b++)
                {
                    this.pSprite_Main_BonusLandingAnim[a, b].Draw();
                }
            }
            DrawUtils.UnSetClipRect();
            DrawUtils.SetClipRect(this.pRect_ColReels);
            for (int a = 0; a < 10; a++)
            {
                for (int b = 1; b < 13; b++)
                {
                    this.pSprite_Col_BonusLandingAnim[a, b].Draw();
                }
            }
            DrawUtils.UnSetClipRect();
        }

        /// <summary>
        /// Flushes this game's bundle after the base textures; bundle is only assigned in
        /// InitAssetBundles.
        /// </summary>
        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
            this.bundle.Flush();
        }
    }
}
