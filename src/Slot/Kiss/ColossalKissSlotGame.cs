/*
 * Runs a ten-reel slot game on top of TORVOVANColossalReelsSlotGame. Reels 0–4 are the main reels
 * and 5–9 the colossal reels. Two-part bonus symbols trigger free spins, and wilds on a main reel
 * are copied onto the matching colossal reel. Start-up goes through the base class's Init*
 * overrides: the InitAssetBundles coroutine fills the textures, JSON atlas data and samples that
 * InitPhantomTextures, InitPhantomTileMaps, InitPhantomFonts and InitPhantomSprites turn into
 * drawables. Each spin, HandleReelLandedEvent counts bonus halves and starts wild transfers,
 * UpdateSpinningReelsState reveals clump symbols, SetSlotToPayout picks a big-win tier, and the
 * queue methods add bonus ids 0, 2, 3 and 98. InitBonus, UpdateBonus and
 * UpdateFreeSpinsTriggeredState then step those bonuses using m_eSubGameState and dummy-sprite
 * timers.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Kiss {
    /// <summary>
    /// Reel indices 0–4 are handled as main reels and 5–9 as colossal reels: branches test reel
    /// &lt; 5 or reel &gt; 4, and the per-reel arrays have ten slots. Many loops use
    /// COLOSSAL_KISS_SYMBOL_GUITAR as their bound only because its value is 10. The free-spin,
    /// tally, retrigger and wild-transfer flows share m_eSubGameState and the dummy sprites as
    /// timers, so changing one flow's states or timings can affect the others.
    /// </summary>
    public class ColossalKissSlotGame : TORVOVANColossalReelsSlotGame {
        /// <summary>
        /// Version number handed to PhantomAssetBundle.Init, together with the bundle file name,
        /// when InitAssetBundles opens the bundle.
        /// </summary>
        protected static int ColossalKissBundleVersion = 1;

        /// <summary>
        /// Abstract math-model base for this game; the protected constructor means only derived
        /// classes can create instances.
        /// </summary>
        public abstract class ColossalKissMathClass : TORVOVANColossalReelsSlotGame.ColossalMathClass {
            protected ColossalKissMathClass() {
                return;
            }
        }

        /// <summary>
        /// Sub-states held in m_eSubGameState. The free-spin trigger goes from
        /// COLSP_WaitingForEndBonusHighlight through COLSP_TransitionReels,
        /// COLSP_LastHalfTransitionAnimation, COLSP_WaitForClickToStartFreeSpins and
        /// COLSP_END_Transition, then back to InitialState. The wild transfer (bonus 98) goes
        /// through the three COLSP_KISS_ states and ends on COLSP_Initial. RenderReelPlateLayer
        /// also reads the last three trigger states to decide when to draw the free-spin reel
        /// plate.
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
        /// Symbol ordinals. Their values equal the COLOSSAL_KISS_SYMBOL_ integer constants below;
        /// for example COL_STARCHILD_A is 23. COUNT is 58, the same as COLOSSAL_KISS_SYMBOL_COUNT.
        /// CLUSTER_A–D (19–22) and COL_CLUSTER_A–H (50–57) have no integer constant:
        /// InitAnimatingTileMaps gives them empty animations, and InitMathModel maps ids 68–71 and
        /// 114–121 onto them.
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
        /// Names laid out in the order of the colossal symbol graphics. Its 26 members before COUNT
        /// match the length of tileMapColossalSymbolKiss and the A, E, B, C, D, F, G, H letter
        /// order of the colossal file list in InitPhantomTileMaps.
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
        /// Integer mirrors of the symbol ordinals, usable as switch labels and array indices. The
        /// colossal block starts at 23 because 19–22 belong to the CLUSTER ordinals, and 50–57
        /// after COLOSSAL_BONUS_BOTTOM are the colossal clusters. Several of these names are also
        /// used elsewhere purely for their numbers, such as COLOSSAL_KISS_SYMBOL_GUITAR as the reel
        /// count 10 or COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM as 18. Renumbering a symbol therefore also
        /// changes those counts, tile indices and thresholds.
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
        /// Sizes animatingSymbols and is returned by GetSymbolCount. It covers every ordinal 0–57,
        /// the cluster ordinals included.
        /// </summary>
        protected const int COLOSSAL_KISS_SYMBOL_COUNT = 58;
        protected const int animatedSymbolTilemapCount = 8;
        /// <summary>
        /// Public bonus ids. InitBonus, UpdateBonus and RenderBonusRound test the literal ids 0, 2,
        /// 3 and 5, which carry these same values, so the constants and those literals have to
        /// change together.
        /// </summary>
        public const int COL_KISS_FREESPINS = 0;
        public const int COL_KISS_TRANS_OUT = 2;
        public const int COL_KISS_FREESPINS_RETRIGGER = 3;
        public const int COL_KISS_FREESPINS_RESULTS = 5;

        /// <summary>
        /// Number of bonus halves counted during this spin's landings. HandleReelLandedEvent adds
        /// at most one per call, and ResetSpinBasedVariables sets it back to 0. Three or more queue
        /// the free-spin award or a retrigger and choose GetKissFreeSpinsWon's award; during free
        /// spins, fewer than three on the last spin lets the tally be queued.
        /// </summary>
        protected int bonusSymbolsLanded;
        protected UnityEngine.Texture2D newCreditsWonFontTexture;
        protected UnityEngine.Texture2D freeSpinsFontTexture;
        protected UnityEngine.Texture2D freeSpinsAwardedFontTexture;
        protected UnityEngine.Texture2D meterFontTexture;
        protected AnimatingAEComposition transitionAnimationComp;
        protected UnityEngine.Texture2D[] texture2DTransitionAnimation;
        protected UnityEngine.Texture2D[] texture2DInfo;
        protected UnityEngine.Texture2D texture2DColossalKissReelPlateCashCredits;
        protected UnityEngine.Texture2D texture2DColossalKissHelpScreenCashCredits;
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
        protected PhantomTileMap pTileMapFireworks;
        protected PhantomTileMap pTileMapBigWinFire;
        protected PhantomTileMap pTileMapBigWinLights;
        protected PhantomTileMap tileMapNovaSpray;
        protected PhantomTileMap pTileMapKissLogos;
        protected PhantomTileMap pTileMapWildAnimKiss;
        protected PhantomFont newCreditsWonFont;
        protected PhantomSprite psFreeSpinTransition;
        protected PhantomTileMap pTileMapBonusLand;
        protected PhantomTileMap pTileMapBonusLandBot;
        protected PhantomTileMap pTileMapBonusAnim;
        protected PhantomTileMap pTileMapBonusAnimBot;
        protected PhantomTileMap pTileMapColossalBonusLand;
        protected PhantomTileMap pTileMapColossalBonusLandBot;
        protected PhantomTileMap pTileMapColossalBonusAnim;
        protected PhantomTileMap pTileMapColossalBonusAnimBot;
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
        protected PhantomSprite pSpriteDummyBigWinMusic;
        protected PhantomSprite pSpriteDummyTransfer;
        /// <summary>
        /// Cleared when reel 0 lands and set when reel 9 lands, so it reads true from the last
        /// landing of one spin until the first landing of the next.
        /// </summary>
        protected bool bAllReelsLanded;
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
        /// Atlas lookup built from the 27 textures in InitAssetBundles. Every PhantomTexture,
        /// PhantomTileMap and the transition composition that names a frame reads from it, so it
        /// must be loaded before any of them are built.
        /// </summary>
        private PhantomJSONData jsonData;
        /// <summary>
        /// Free-spin multiplier chosen alongside the spin count in GetKissFreeSpinsWon: 2 for three
        /// bonus symbols, 5 for four, and 20 for five or more. Fewer than three leave it unchanged.
        /// </summary>
        protected int multiplierForFS;
        /// <summary>
        /// Index of the reel reported by the latest HandleReelLandedEvent call.
        /// </summary>
        protected int numReelsLanded;
        /// <summary>
        /// Created in InitAssetBundles, which calls Unload on it after the last asset is read;
        /// FlushAllTextures later calls Flush on the same object.
        /// </summary>
        protected PhantomAssetBundle bundle;
        /// <summary>
        /// Lets SetAllWinningSymbolsToAnimate start the wild animations and mark winning wilds
        /// once. ResetSpinBasedVariables and TransitionOutOfFreeSpins set it back to true.
        /// </summary>
        protected bool bAnimateSymbolsOncePerSpin;
        protected bool bWaitForWildAnim;
        /// <summary>
        /// Current sub-state of whichever multi-step bonus is running. The free-spin trigger and
        /// the wild transfer both write it, each starting from its own first state.
        /// </summary>
        protected ColKiss_Bonus_States m_eSubGameState;
        /// <summary>
        /// Big-win tier chosen in SetSlotToPayout: 3 for at least 250 times the total bet, 2 for
        /// 100 times, 1 for 25 times, and -1 for none. HandleReelLandedEvent resets it to -1 when
        /// reel 0 lands.
        /// </summary>
        protected int howBigWin = -1;
        /// <summary>
        /// One single-image tile map per entry of the colossal file list in InitPhantomTileMaps.
        /// The fill loop runs over this array's length, 26.
        /// </summary>
        protected PhantomTileMap[] tileMapColossalSymbolKiss = new PhantomTileMap[26];
        /// <summary>
        /// Normalised x, y, width and height rectangles that RenderReelPlateButtons uses to draw
        /// the colossal and main reel frames.
        /// </summary>
        protected PhantomRect r_ColossalReel = new PhantomRect(0.5726563f, 0.06111111f, 0.30234376f, 0.62222224f);
        protected PhantomRect r_MainReel = new PhantomRect(0.128125f, 0.25694445f, 0.43984374f, 0.32777777f);
        /// <summary>
        /// Per-reel positions of the two bonus sprites, recorded when a bonus half lands in the
        /// base game. TransitionOutOfFreeSpins moves the sprites back here to replay the trigger
        /// animation on the restored base reels.
        /// </summary>
        protected PhantomPoint[] rAnimatingSpritesLoc = new PhantomPoint[10];
        protected PhantomPoint[] rAnimatingSpritesLocBot = new PhantomPoint[10];
        /// <summary>
        /// Five-element animation arrays hold one animation per reel pair. Index i serves main reel
        /// i or colossal reel i + 5, depending on which sprite InitPhantomSprites wraps it in.
        /// </summary>
        protected AnimatingTileMap[] pAnimTileMapWildTransfer = new AnimatingTileMap[5];
        protected AnimatingTileMap[] pAnimTileMapWildColossalTransfer = new AnimatingTileMap[5];
        protected AnimatingTileMap[] pAnimTileMapBonusLand = new AnimatingTileMap[5];
        protected AnimatingTileMap[] pAnimTileMapBonusLandBot = new AnimatingTileMap[5];
        protected AnimatingTileMap[] pAnimTileMapBonusAnim = new AnimatingTileMap[5];
        protected AnimatingTileMap[] pAnimTileMapBonusAnimBot = new AnimatingTileMap[5];
        protected AnimatingTileMap[] pAnimTileMapColossalBonusLand = new AnimatingTileMap[5];
        protected AnimatingTileMap[] pAnimTileMapColossalBonusAnim = new AnimatingTileMap[5];
        protected AnimatingTileMap[] pAnimTileMapColossalBonusLandBot = new AnimatingTileMap[5];
        protected AnimatingTileMap[] pAnimTileMapColossalBonusAnimBot = new AnimatingTileMap[5];
        /// <summary>
        /// Ten-element sprite arrays indexed by reel number: slots 0–4 wrap main-reel animations
        /// and slots 5–9 colossal ones.
        /// </summary>
        protected PhantomSprite[] pWildTransferSprites = new PhantomSprite[10];
        protected PhantomSprite[] pBonusLandingSprites = new PhantomSprite[10];
        protected PhantomSprite[] pBonusLandingSpritesBot = new PhantomSprite[10];
        protected PhantomSprite[] pBonusAnimatingSprites = new PhantomSprite[10];
        protected PhantomSprite[] pBonusAnimatingSpritesBot = new PhantomSprite[10];
        protected AnimatingTileMap[,] WildHitAnimTileMap = new AnimatingTileMap[5, 4];
        protected PhantomSprite[] psWildReels = new PhantomSprite[5];
        protected PhantomSprite[] psWildReelsUp = new PhantomSprite[5];
        protected PhantomSprite[,] psWildHit = new PhantomSprite[5, 4];
        /// <summary>
        /// Set per reel when a bonus half lands, in the base game and during free spins
        /// respectively. They decide which reels replay the looping bonus animation when free spins
        /// trigger, retrigger or end.
        /// </summary>
        protected bool[] bAnimatingThisReelBonus = new bool[10];
        protected bool[] bAnimatingThisFSReelBonus = new bool[10];
        /// <summary>
        /// Set per reel by HandleReelLandedEvent so that SetScatterPayout counts that reel as one
        /// scatter without rescanning it. Both arrays are cleared each spin and whenever the
        /// scatter count is below three.
        /// </summary>
        protected bool[] bScatterFoundMain = new bool[10];
        protected bool[] bScatterFoundFS = new bool[10];
        /// <summary>
        /// Set during free spins together with a 700 ms psWildReelsTimer action. When the timer
        /// finishes, UpdateGameOverlayLayer turns rows 1–4 of that main reel into wilds and clears
        /// the flag.
        /// </summary>
        protected bool[] bNeedToChangeSymbols = new bool[5];
        /// <summary>
        /// Marks main reels whose wilds are being transferred this spin. MainReelFoundFullWild
        /// reads it to queue bonus 98, and UpdateBonus reads it to choose which colossal reels to
        /// cover.
        /// </summary>
        protected bool[] bReelFullWild = new bool[5];
        /// <summary>
        /// Sprites with empty text used only as per-reel timers. HandleReelLandedEvent queues a 700
        /// ms dummy action, and UpdateGameOverlayLayer waits for ActionsComplete.
        /// </summary>
        protected PhantomSprite[] psWildReelsTimer = new PhantomSprite[5];
        /// <summary>
        /// Started in PlayPayingOutSound for the two lower base-game big-win tiers and polled on
        /// every overlay update through WaitStopAndPlay.
        /// </summary>
        protected PhantomSimpleTimer pTimerStopPayoutMusic = new PhantomSimpleTimer();
        /// <summary>
        /// Ten slots, of which InitAssetBundles creates and loads 0–5.
        /// CheckAndPlayBonusLandingSound never indexes past 5.
        /// </summary>
        protected PhantomSample[] pSample_BonusTrigArray = new PhantomSample[10];

        public ColossalKissSlotGame()
            : base()
        {
            return;
        }

        public override string GetSlotName()
        {
            return "KISS";
        }

        /// <summary>
        /// Maps a bonus unique id to its stats label. Id 0, the free-spin award queued in
        /// AddPrePayBonusRoundsToQueue, gets a label; every other id gets an empty string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            if (iUniqueID == 0)
            {
                return "Free Spins";
            }
            return String.Empty;
        }

        /// <summary>
        /// Flushes the base class's textures and then the asset bundle, which therefore has to have
        /// been created by InitAssetBundles first.
        /// </summary>
        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
            bundle.Flush();
        }

        /// <summary>
        /// Runs before assets load. Paylines bet count and payline count are both set to 100, so
        /// PlayPayingOutSound's bet-ratio test reduces to comparing m_iBetPerLine with the maximum
        /// bet per line. m_iNumberOfNorvaTixSamples is 8 to match the eight reel-spin samples
        /// InitAssetBundles loads.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            this.usesShrinkingWilds = false;
            // animatingSymbols is later sized with this same constant, so every symbol ordinal up
            // to 57 has an animation slot.
            this.animatingSymbolCount = COLOSSAL_KISS_SYMBOL_COUNT;
            this.m_iNumberOfNorvaTixSamples = 8;
            this.m_iNumOfInfoImages = 6;
            this.m_iNumberOfPaycharts = 6;
            this.m_iPaylinesBetCount = 100;
            this.m_iNumberOfPaylines = 100;
            this.m_iLinesPerBet = 2;
            this.m_iFeatureBet = 0;
            // This second assignment replaces the 6 above, so the loop adds three info points, all
            // at the same position, and InitAssetBundles sizes texture2DInfo to 3.
            this.m_iNumOfInfoImages = 3;
            for (int i = 0; i < this.m_iNumOfInfoImages; i++)
            {
                this.m_pInfoPoints.Add(new PhantomPoint(0.34882814f, 0.11597222f));
            }
            // Starts with no sub-state active and sets the math model's reveal symbols for the
            // current mode; ResetSpinBasedVariables repeats SetRevealSymbol every spin.
            this.m_eSubGameState = ColKiss_Bonus_States.InitialState;
            this.mathModel.SetRevealSymbol(this.m_bDoingFreeSpins);
        }

        /// <summary>
        /// Adds the bundle coroutine to the shared InitCoroutineQueue after the base class's
        /// entries, passing 90 as the second argument.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(this.InitAssetBundles(), 90);
        }

        /// <summary>
        /// Fades every saved reel in, colossal ones included. The saved reels come from
        /// SetSavedReels, which Init and the free-spin trigger call.
        /// </summary>
        public override void SetSavedReelsToFadeIn(float fFadeDuration)
        {
            for (int i = 0; i < this.m_iTotalNumberOfReels; i++)
            {
                this.m_SavedReels[i].SetToFadeIn(fFadeDuration);
            }
        }

        /// <summary>
        /// Coroutine: each yield return null returns control for one frame, and each
        /// InitCoroutineQueue.Increment reports one finished step, so loading is spread over many
        /// frames. The 27 atlas textures load before PhantomJSONData.Load because that call
        /// receives them, and the transition composition loads after jsonData because it reads it.
        /// Unload runs after the last sound, and EndInitCoroutine closes the queue entry.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            this.bundle = new PhantomAssetBundle();
            this.bundle.Init("Kiss.unity3d", ColossalKissBundleVersion);
            // Yields once before the first check, then polls every frame until the bundle reports
            // it can load.
            do
            {
                yield return null;
            }
            while (!this.bundle.ReadyForLoad());
            // Sized by the value of COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM, which is 18.
            this.texture2DTransitionAnimation = new UnityEngine.Texture2D[ColossalKissSlotGame.COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM];
            // Sized from m_iNumOfInfoImages, which InitPreAssetVariables left at 3.
            this.texture2DInfo = new UnityEngine.Texture2D[this.m_iNumOfInfoImages];
            // The same array is passed to PhantomJSONData.Load along with textureArray, so
            // textureArray[i] is always the texture loaded under jsonFilenameArray[i].
            String[] jsonFilenameArray = {"KISS_AlphaAssets1",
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
            // One atlas texture per frame, each step advancing the init progress.
            var textureArray = new UnityEngine.Texture2D[jsonFilenameArray.Length];
            for (int looper = 0; looper < jsonFilenameArray.Length; looper++)
            {
                textureArray[looper] = this.bundle.Load<UnityEngine.Texture2D>(jsonFilenameArray[looper]);
                InitCoroutineQueue.Increment();
                yield return null;
            }
            // Builds the frame lookup from the names and textures loaded just above; every later
            // named-frame texture and tile map depends on it.
            this.jsonData = new PhantomJSONData();
            this.jsonData.Load(this.bundle, jsonFilenameArray, "", textureArray); 
            InitCoroutineQueue.Increment();
            yield return null;
            // Plain textures for the base and free-spin reel plates and the six help pages,
            // wrapped into drawables by InitPhantomTextures.
            this.reelPlateTexture = this.bundle.Load<UnityEngine.Texture2D>("Reelplate");
            InitCoroutineQueue.Increment();
            yield return null;
            this.freeSpinReelPlateTexture = this.bundle.Load<UnityEngine.Texture2D>("FS_Reelplate");
            InitCoroutineQueue.Increment();
            yield return null;
            this.payglass1Texture = this.bundle.Load<UnityEngine.Texture2D>("Help1");
            InitCoroutineQueue.Increment();
            yield return null;
            this.payglass2Texture = this.bundle.Load<UnityEngine.Texture2D>("Help2");
            InitCoroutineQueue.Increment();
            yield return null;
            this.payglass3Texture = this.bundle.Load<UnityEngine.Texture2D>("Help3");
            InitCoroutineQueue.Increment();
            yield return null;
            this.payglass4Texture = this.bundle.Load<UnityEngine.Texture2D>("Help4");
            InitCoroutineQueue.Increment();
            yield return null;
            this.payglass5Texture = this.bundle.Load<UnityEngine.Texture2D>("Help5");
            InitCoroutineQueue.Increment();
            yield return null;
            this.payglass6Texture = this.bundle.Load<UnityEngine.Texture2D>("Help6");
            InitCoroutineQueue.Increment();
            yield return null;
            // Font atlases. InitPhantomFonts builds the tally font from TallyFont and both
            // free-spin fonts from FSA_Font.
            this.newCreditsWonFontTexture = this.bundle.Load<UnityEngine.Texture2D>("TallyFont");
            InitCoroutineQueue.Increment();
            yield return null;
            this.freeSpinsFontTexture = this.bundle.Load<UnityEngine.Texture2D>("FreeSpinsFont");
            InitCoroutineQueue.Increment();
            yield return null;
            this.freeSpinsAwardedFontTexture = this.bundle.Load<UnityEngine.Texture2D>("FSA_Font");
            InitCoroutineQueue.Increment();
            yield return null;
            this.meterFontTexture = this.bundle.Load<UnityEngine.Texture2D>("MeterFont");
            InitCoroutineQueue.Increment();
            yield return null;
            // Composition at 1280 × 720 whose frames come from jsonData. psFreeSpinTransition
            // plays it when free spins trigger.
            this.transitionAnimationComp = new AnimatingAEComposition();
            this.transitionAnimationComp.LoadFromFile(this.bundle, "TransitionVideoAECompData", "", this.jsonData, 1280, 720);
            InitCoroutineQueue.Increment();
            yield return null;
            // Six trigger sounds in named fields. The same six assets are loaded again into
            // pSample_BonusTrigArray below, and that array is what CheckAndPlayBonusLandingSound
            // plays.
            this.pSample_BONUS_TRIG1 = new PhantomSample();
            this.pSample_BONUS_TRIG1.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG1");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_BONUS_TRIG2 = new PhantomSample();
            this.pSample_BONUS_TRIG2.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG2");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_BONUS_TRIG3 = new PhantomSample();
            this.pSample_BONUS_TRIG3.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG3");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_BONUS_TRIG4 = new PhantomSample();
            this.pSample_BONUS_TRIG4.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG4");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_BONUS_TRIG5 = new PhantomSample();
            this.pSample_BONUS_TRIG5.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG5");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_BONUS_TRIG6 = new PhantomSample();
            this.pSample_BONUS_TRIG6.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG6");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_FS_BONUS_TRIG = new PhantomSample();
            this.pSample_FS_BONUS_TRIG.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG3_2");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_BonusTransfer = new PhantomSample();
            this.pSample_BonusTransfer.LoadSound(this.bundle, "BANGUP_END_OVERLAY");
            InitCoroutineQueue.Increment();
            yield return null;
            // Four looped bang-up tracks. PlayPayingOutSound pairs each with an end sting: loop 1
            // with Stop, 2 with Stop2, 3 with Stop3 and 4 with Stop4. StartFreeSpinMusic pairs
            // pSample_KISS_FS_BANGUP with Stop4.
            this.pSample_KISS_FS_BANGUP = new PhantomSample();
            this.pSample_KISS_FS_BANGUP.LoadSound(this.bundle, "KISS_RR_BANGUP_EQ3");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_KISS_BANGUP = new PhantomSample();
            this.pSample_KISS_BANGUP.LoadSound(this.bundle, "KISS_BANGUP_1_LOOPED");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_Kiss_Bangup_Loop = new PhantomSample();
            this.pSample_Kiss_Bangup_Loop.LoadSound(this.bundle, "KISS_BANGUP_2_LOOPED");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_Kiss_Bangup_Loop2 = new PhantomSample();
            this.pSample_Kiss_Bangup_Loop2.LoadSound(this.bundle, "KISS_BANGUP_3_LOOPED");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_Kiss_Bangup_Loop3 = new PhantomSample();
            this.pSample_Kiss_Bangup_Loop3.LoadSound(this.bundle, "KISS_BANGUP_4_LOOPED");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_Kiss_Bangup_Stop = new PhantomSample();
            this.pSample_Kiss_Bangup_Stop.LoadSound(this.bundle, "KISS_BANGUP_END_1");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_Kiss_Bangup_Stop2 = new PhantomSample();
            this.pSample_Kiss_Bangup_Stop2.LoadSound(this.bundle, "KISS_BANGUP_END_2");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_Kiss_Bangup_Stop3 = new PhantomSample();
            this.pSample_Kiss_Bangup_Stop3.LoadSound(this.bundle, "KISS_BANGUP_END_3");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_Kiss_Bangup_Stop4 = new PhantomSample();
            this.pSample_Kiss_Bangup_Stop4.LoadSound(this.bundle, "KISS_BANGUP_END_4");
            InitCoroutineQueue.Increment();
            yield return null;
            // Returned by GetFreeSpinMusicSoundFilename, so this is the free-spin music that
            // StartFreeSpinMusic starts.
            this.pSample_KISS_EQ = new PhantomSample();
            this.pSample_KISS_EQ.LoadSound(this.bundle, "RR_ALL_NIGHT_LOOPED_MASTERED_RESAMPLED");
            InitCoroutineQueue.Increment();
            yield return null;
            // Played by InitFreeSpinsTriggered and stopped when the free-spin award panel fades
            // out.
            this.pSample_KISS_INTRO = new PhantomSample();
            this.pSample_KISS_INTRO.LoadSound(this.bundle, "KISS_BONUS_TRIGGERED", 1, "");
            InitCoroutineQueue.Increment();
            yield return null;
            // Some assets load into more than one field, and each field gets its own new
            // PhantomSample. The same explosion asset serves pSample_Kiss_LockingWild,
            // pSample_WildsTranfer and pSample_SUPERWILD.
            this.pSample_Kiss_LockingWild = new PhantomSample();
            this.pSample_Kiss_LockingWild.LoadSound(this.bundle, "GENE_EXPLODE");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_WildsTranfer = new PhantomSample();
            this.pSample_WildsTranfer.LoadSound(this.bundle, "GENE_EXPLODE");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_KissBonusOpen = new PhantomSample();
            this.pSample_KissBonusOpen.LoadSound(this.bundle, "KISS_BONUS_TRANSITION3");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_KissBonusTally = new PhantomSample();
            this.pSample_KissBonusTally.LoadSound(this.bundle, "RR_ALL_NIGHT_OUT_MASTERED_RESAMPLED", 1, "");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_SUPER_SYMBOL_TRANSFER = new PhantomSample();
            this.pSample_SUPER_SYMBOL_TRANSFER.LoadSound(this.bundle, "GENE_FIRE_WIPE");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_SUPERWILD = new PhantomSample();
            this.pSample_SUPERWILD.LoadSound(this.bundle, "GENE_EXPLODE");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_WILD = new PhantomSample();
            this.pSample_WILD.LoadSound(this.bundle, "GENE_BREATH");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_WILD_SHORT = new PhantomSample();
            this.pSample_WILD_SHORT.LoadSound(this.bundle, "GENE_FIRE_WIPE");
            InitCoroutineQueue.Increment();
            yield return null;
            // Played by DoReelAnticipation unless already playing, and stopped when reel 9 lands.
            this.anticipationSound = new PhantomSample();
            this.anticipationSound.LoadSound(this.bundle, "ANTICIPATION_CROWD_AND_SLIDE2");
            InitCoroutineQueue.Increment();
            yield return null;
            // Big-win music and stinger. PlayPayingOutSound starts them; StopCreditCounterLoop,
            // AwardRemainingCredits and UpdateMusicFreeSpinsPayingOutState stop the music and play
            // the stinger in its place.
            this.pSample_Biggest_Big_Win = new PhantomSample();
            this.pSample_Biggest_Big_Win.LoadSound(this.bundle, "MEGA_BIG_WIN3");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSampleBigWinStinger3 = new PhantomSample();
            this.pSampleBigWinStinger3.LoadSound(this.bundle, "MEGA_BIG_WIN3_STINGER");
            InitCoroutineQueue.Increment();
            yield return null;
            // Played when reel 9 lands in the base game with three or more bonus halves, unless
            // insta spins are on.
            this.pSample_ZBELL_03a2 = new PhantomSample();
            this.pSample_ZBELL_03a2.LoadSound(this.bundle, "KISS_COLOSSAL_TRIG3_2");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_KISS_WINLINES = new PhantomSample();
            this.pSample_KISS_WINLINES.LoadSound(this.bundle, "Copy of guitar_winlines5");
            InitCoroutineQueue.Increment();
            yield return null;
            // Heat-meter reveal loops. The base game plays the green loop during bonus 97. The
            // blue loop is faded in at volume 0 by StartFreeSpinMusic, raised to 100 during a
            // free-spin reveal and set back to 0 when the reveal ends.
            this.pSample_heatS_green = new PhantomSample();
            this.pSample_heatS_green.LoadSound(this.bundle, "Copy of guitar_winlines5");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_heatS_blue = new PhantomSample();
            this.pSample_heatS_blue.LoadSound(this.bundle, "KISS_RR_WINLINES");
            InitCoroutineQueue.Increment();
            yield return null;
            // Played by AddPrePayBonusRoundsToQueue when a free spin lands three or more bonus
            // halves.
            this.pSampleFSRetrigger = new PhantomSample();
            this.pSampleFSRetrigger.LoadSound(this.bundle, "KISS_RETRIGGER");
            InitCoroutineQueue.Increment();
            yield return null;
            // Eight reel-spin samples, matching m_iNumberOfNorvaTixSamples. Names are built as _01
            // to _08 from k + 1.
            this.pSampleNorvaTixs = new PhantomSample[8];
            for (int k = 0; k < 8; k++) {
                this.pSampleNorvaTixs[k] = new PhantomSample();
                this.pSampleNorvaTixs[k].LoadSound(this.bundle, "Kiss_Colossal_RSpin_Longer_0" + (k+1), 1);
                InitCoroutineQueue.Increment();
                yield return null;
            }
            // Only the first six of the ten slots receive PhantomSample objects.
            for (int i = 0; i < 6; i++)
            {
                this.pSample_BonusTrigArray[i] = new PhantomSample();
            }
            this.pSample_BonusTrigArray[0].LoadSound(this.bundle, "KISS_COLOSSAL_TRIG1");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_BonusTrigArray[1].LoadSound(this.bundle, "KISS_COLOSSAL_TRIG2");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_BonusTrigArray[2].LoadSound(this.bundle, "KISS_COLOSSAL_TRIG3");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_BonusTrigArray[3].LoadSound(this.bundle, "KISS_COLOSSAL_TRIG4");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_BonusTrigArray[4].LoadSound(this.bundle, "KISS_COLOSSAL_TRIG5");
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_BonusTrigArray[5].LoadSound(this.bundle, "KISS_COLOSSAL_TRIG6");
            InitCoroutineQueue.Increment();
            yield return null;
            // Runs after the last Load call, since every load above goes through bundle.
            this.bundle.Unload();
            InitCoroutineQueue.EndInitCoroutine();
            yield break;
        }

        /// <summary>
        /// Wraps the loaded textures as drawables, so it depends on InitAssetBundles having
        /// finished: it reads jsonData, the reel-plate and help textures, and t2d_DarkOverlay.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            this.mainUITexture = null;
            this.pTextureColossalUI = null;
            float width = 1024f;
            float height = 720f;
            this.paychartDrawRect = new PhantomRect(0f, 0f, 1f, 1f);
            this.pTexture_DarkOverlay = new PhantomTexture(this.t2d_DarkOverlay);
            PhantomPoint reelPlateDrawSize = new PhantomPoint();
            reelPlateDrawSize.x = SlotUtilityFunctions.GetReelPlateDrawWidth(this.m_eSlotType);
            reelPlateDrawSize.y = SlotUtilityFunctions.GetReelPlateDrawHeight(this.m_eSlotType);
            this.reelPlateDrawable = new PhantomTexture(this.reelPlateTexture, reelPlateDrawSize.x, reelPlateDrawSize.y, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
            this.freeSpinReelPlateDrawable = new PhantomTexture(this.freeSpinReelPlateTexture, reelPlateDrawSize.x, reelPlateDrawSize.y, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
            // Each help page draws at payglassWidth / width = 960/1024 = 0.9375 of the width and
            // 600/720 ≈ 0.833 of the height. The sub-rectangle 0.9375 × 0.5859375 equals 960/1024
            // by 600/1024.
            float payglassWidth = 960f;
            float payglassHeight = 600f;
            this.payglass1Drawable = new PhantomTexture(this.payglass1Texture, payglassWidth / width, payglassHeight / height, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
            this.payglass2Drawable = new PhantomTexture(this.payglass2Texture, payglassWidth / width, payglassHeight / height, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
            this.payglass3Drawable = new PhantomTexture(this.payglass3Texture, payglassWidth / width, payglassHeight / height, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
            this.payglass4Drawable = new PhantomTexture(this.payglass4Texture, payglassWidth / width, payglassHeight / height, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
            this.payglass5Drawable = new PhantomTexture(this.payglass5Texture, payglassWidth / width, payglassHeight / height, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
            this.payglass6Drawable = new PhantomTexture(this.payglass6Texture, payglassWidth / width, payglassHeight / height, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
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
            this.pTextureHeatMeter = new PhantomTexture(this.jsonData, "Bangup_logo", 1280, 960);
            // Appended in this order; RenderGameOverlay draws m_pInfoTextures entries 2, 4 and 5
            // for big-win tiers 1, 2 and 3.
            String[] strArray = {
                "Bangup_logo",
                "Base_logo",
                "Bigwin_logo",
                "Gray_logo",
                "Megawin_logo",
                "Superwin_logo"
    };
            for (int i = 0; i < 6; i++)
            {
                this.m_pInfoTextures.Add(new PhantomTexture(this.jsonData, strArray[i], 1280, 960));
            }
        }

        /// <summary>
        /// Builds the frame-based tile maps from jsonData. The symbol atlas and the 26 colossal
        /// maps made here are indexed by position in InitAnimatingTileMaps, so the file lists'
        /// order matters as much as their contents.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();
            float width = 1280f;
            float height = 720f;
            String[] filePath = new String [] {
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
                "Fireworks_30"};
            // Thirty frames; pAnimTileMapFireworks later runs frames 0 to 29.
            this.pTileMapFireworks = new PhantomTileMap(this.jsonData,filePath,1280,720,5f,2.8125f);
            // Positions in this list are the tile indices InitAnimatingTileMaps uses: 0
            // 'Bonus_bot', 1 'Bonus_top', 2 'Hi_3', 3–6 'Lo1'–'Lo4', 7–9 'Mid1'–'Mid3', 10 'Wild',
            // 11–54 the 44 'Wild_Anim_' frames, 55–58 'H2A2'–'H2D2', and 59–62 the 'Hi_1/'
            // entries.
            filePath = new String [] {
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
                "Hi_1/H1D2"};
            this.tileMapSymbolsKiss = new PhantomTileMap(this.jsonData,filePath,1280,720,1f,0.7555f);
            // Each name becomes one tile map at the same position in tileMapColossalSymbolKiss.
            // The letters run A, E, B, C, D, F, G, H, which is why InitAnimatingTileMaps finds the
            // E graphics at indices 11 and 19. The fill loop needs at least 26 names here, the
            // array's length.
            filePath = new String [] {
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
                "DemonH"};
            for (int i = 0; i < this.tileMapColossalSymbolKiss.Length; i++)
            {
            	this.tileMapColossalSymbolKiss[i] = new PhantomTileMap(this.jsonData,filePath[i],(int)width,(int)height,1f,0.7555089f);
            }
            // Frames with this name prefix drive the colossal wild animation built in
            // InitAnimatingTileMaps.
            this.pTileMapWildAnimKiss = new PhantomTileMap(this.jsonData,"Wild_Anim_Small_",(int)width,(int)height,1f,0.7555089f);
            // The anticipation maps are cut from textures the base class holds rather than from
            // jsonData. The colossal map adds a second texture after the first.
            this.tileMapMainReelsAnticipation = new PhantomTileMap(this.mainReelsAnticipationTexture, 0.12109375f, 0.3513889f, 155f, 322f, 6, 3, 1, 1024f, 1024f);
            this.anticipationMainReelAnimatingTileMap = new AnimatingTileMap(this.tileMapMainReelsAnticipation, 0, ColossalKissSlotGame.COLOSSAL_KISS_SYMBOL_QUEEN, 16f);
            this.tileMapColossalReelsAnticipation = new PhantomTileMap(this.colossalReelsAnticipationTexture, 0.08828125f, 0.625f, 113f, 600f, 8, 1, 1, 1024f, 1024f);
            this.tileMapColossalReelsAnticipation.AddTexture(this.colossalReelsAnticipation2Texture, 7, 1, 1024f, 1024f);
            filePath = new String [] {
                "Bangup_logo",
                "Base_logo",
                "Bigwin_logo",
                "Gray_logo",
                "Megawin_logo",
                "Superwin_logo"};
            // RenderGameLogoAndInfoBanners draws entry 1 ('Base_logo') normally and entry 3
            // ('Gray_logo') while paylines or a big win are showing.
            this.pTileMapKissLogos = new PhantomTileMap(this.jsonData,filePath,1280,720,1f,0.7947f);
            this.tileMapNovaSpray = new PhantomTileMap(this.jsonData,"Nova_Logo_",1280,720,1f,1f);
            this.pTileMapWildTransfer = new PhantomTileMap(this.jsonData,"Full_Wild_MainReels_",1280,720,1.6865f,1.236f);
            this.pTileMapWildColossalTransfer = new PhantomTileMap(this.jsonData,"Full_Wild_Colossal_",1280,720,1.5873f,0.9099f);
            // Large hit and loop frames serve the main reels and Small ones the colossal reels,
            // matching how InitPhantomSprites puts the Bonus* animations at reel slots 0–4 and the
            // ColossalBonus* animations at 5–9.
            this.pTileMapBonusLandBot = new PhantomTileMap(this.jsonData,"Bonus_Bot_Hit/BonusBot_Hit_Large_",1280,720,1f,0.7555f);
            this.pTileMapBonusLand = new PhantomTileMap(this.jsonData,"Bonus_Top_Hit/BonusTop_Hit_Large_",1280,720,1f,0.7555f);
            this.pTileMapBonusAnimBot = new PhantomTileMap(this.jsonData,"Bonus_Bot_Anim/BonusBot_Anim_Large_",1280,720,1f,0.7555f);
            this.pTileMapBonusAnim = new PhantomTileMap(this.jsonData,"Bonus_Top_Anim/BonusTop_Anim_Large_",1280,720,1f,0.7555f);
            this.pTileMapColossalBonusLandBot = new PhantomTileMap(this.jsonData,"Bonus_Bot_Hit/BonusBot_Hit_Small_",1280,720,1f,0.7555f);
            this.pTileMapColossalBonusLand = new PhantomTileMap(this.jsonData,"Bonus_Top_Hit/BonusTop_Hit_Small_",1280,720,1f,0.7555f);
            this.pTileMapColossalBonusAnimBot = new PhantomTileMap(this.jsonData,"Bonus_Bot_Anim/BonusBot_Anim_Small_",1280,720,1f,0.7555f);
            this.pTileMapColossalBonusAnim = new PhantomTileMap(this.jsonData,"Bonus_Top_Anim/BonusTop_Anim_Small_",1280,720,1f,0.7555f);
            this.tileMapKissFSLogo = new PhantomTileMap(this.jsonData,"FS_Logo_",1280,720,1f,0.7947f);
            this.tileMapKissFSSpeakers = new PhantomTileMap(this.jsonData,"Speakers_",1280,720,1.0154f,1.0154f);
            this.pTileMapBigWinFire = new PhantomTileMap(this.jsonData,"FlameLoop_",1280,720,1.107f,1.0737f);
            this.pTileMapBigWinLights = new PhantomTileMap(this.jsonData,"BigWin_Lights_",1280,720,1.162f,1.05f);
        }

        /// <summary>
        /// Fills all 58 animatingSymbols slots: named symbols from the two atlases, and cluster
        /// ordinals 19–22 and 50–57 with empty maps. It also builds the per-reel transfer and bonus
        /// animations and the big-win, logo and speaker effects. The tile maps from
        /// InitPhantomTileMaps must already exist.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
            this.animatingSymbols = new AnimatingTileMap[COLOSSAL_KISS_SYMBOL_COUNT];
            // Small symbols take tiles by atlas position. STARCHILD_A–D use 59–62 (the 'Hi_1/'
            // frames), SPACEMAN_A–D use 55–58 (the 'H2' frames), and tongue, mid and card symbols
            // use 2–9.
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_STARCHILD_A] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 59, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_STARCHILD_B] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 60, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_STARCHILD_C] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 61, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_STARCHILD_D] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 62, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_SPACEMAN_A] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 55, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_SPACEMAN_B] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 56, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_SPACEMAN_C] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 57, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_SPACEMAN_D] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 58, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_TONGUE] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 2, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_STARCHILD] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 7, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_GUITAR] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 8, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_PICK] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 9, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_ACE] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 3, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_KING] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 4, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_QUEEN] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 5, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_JACK] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 6, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_BONUS_TOP] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 1, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM] = new AnimatingTileMap(this.tileMapSymbolsKiss, null, 0, 0, 0, 16f);
            // The symbol constants here pass plain numbers: GUITAR is 10, PICK 11 and
            // COLOSSAL_TONGUE 39. In tileMapSymbolsKiss, 10 is the 'Wild' tile and 11 to 54 are
            // the 'Wild_Anim_' frames.
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_WILD] = new AnimatingTileMap(this.tileMapSymbolsKiss, this.tileMapSymbolsKiss, COLOSSAL_KISS_SYMBOL_GUITAR, COLOSSAL_KISS_SYMBOL_PICK, 54, 12f, true, 0.5f, COLOSSAL_KISS_SYMBOL_COLOSSAL_TONGUE, COLOSSAL_KISS_SYMBOL_COLOSSAL_TONGUE);
            // Colossal STARCHILD_A–H take tileMapColossalSymbolKiss 18, 20, 21, 22, 19, 23, 24,
            // 25, and SPACEMAN_A–H take 10, 12, 13, 14, 11, 15, 16, 17. This undoes the A, E, B,
            // C, D order of the file list so each letter gets the file with the same letter.
            // COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM simply supplies the index 18.
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_A] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_B] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[20], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_C] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[21], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_D] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[22], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_E] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[19], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_F] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[23], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_G] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[24], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_H] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[25], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_A] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[10], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_B] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[12], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_C] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[13], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_D] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[14], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_E] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[11], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_F] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[15], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_G] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[16], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_H] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[17], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_TONGUE] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[2], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[7], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_GUITAR] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[8], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_PICK] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[9], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_ACE] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[3], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_KING] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[4], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_QUEEN] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[5], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_JACK] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[6], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_TOP] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[1], null, 0, 0, 0, 16f);
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_BOTTOM] = new AnimatingTileMap(this.tileMapColossalSymbolKiss[0], null, 0, 0, 0, 16f);
            // COLOSSAL_ACE supplies 43 and COLOSSAL_STARCHILD_E supplies 27 as plain numbers; the
            // frames come from pTileMapWildAnimKiss.
            this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_WILD] = new AnimatingTileMap(this.pTileMapWildAnimKiss, this.pTileMapWildAnimKiss, 0, 0, COLOSSAL_KISS_SYMBOL_COLOSSAL_ACE, 12f, true, 500f, COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_E, COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_E);
            // Cluster ordinals get empty animations so that a lookup by any ordinal up to 57 finds
            // an object.
            for (int i = 19; i <= 22; i++)
            {
                this.animatingSymbols[i] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);
            }
            for (int i = 50; i <= 57; i++)
            {
                this.animatingSymbols[i] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);
            }
            // Five copies of each effect, one per reel pair. The constants pass numbers only:
            // COLOSSAL_SPACEMAN_E is 35, COLOSSAL_GUITAR 41 and COLOSSAL_STARCHILD_B 24. The
            // landing animations pass false as their last argument and the looping ones pass true.
            for (int i = 0; i < 5; i++)
            {
                this.pAnimTileMapWildTransfer[i] = new AnimatingTileMap(this.pTileMapWildTransfer, 0, COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_E, 16f);
                this.pAnimTileMapWildColossalTransfer[i] = new AnimatingTileMap(this.pTileMapWildColossalTransfer, 0, COLOSSAL_KISS_SYMBOL_COLOSSAL_GUITAR, 16f);
                this.pAnimTileMapBonusLand[i] = new AnimatingTileMap(this.pTileMapBonusLand, 0, COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_B, 16f, false);
                this.pAnimTileMapBonusLandBot[i] = new AnimatingTileMap(this.pTileMapBonusLandBot, 0, COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_B, 16f, false);
                this.pAnimTileMapBonusAnim[i] = new AnimatingTileMap(this.pTileMapBonusAnim, 0, 53, 16f, true);
                this.pAnimTileMapBonusAnimBot[i] = new AnimatingTileMap(this.pTileMapBonusAnimBot, 0, 53, 16f, true);
                this.pAnimTileMapColossalBonusLand[i] = new AnimatingTileMap(this.pTileMapColossalBonusLand, 0, COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_B, 16f, false);
                this.pAnimTileMapColossalBonusLandBot[i] = new AnimatingTileMap(this.pTileMapColossalBonusLandBot, 0, COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_B, 16f, false);
                this.pAnimTileMapColossalBonusAnim[i] = new AnimatingTileMap(this.pTileMapColossalBonusAnim, 0, 53, 16f, true);
                this.pAnimTileMapColossalBonusAnimBot[i] = new AnimatingTileMap(this.pTileMapColossalBonusAnimBot, 0, 53, 16f, true);
            }
            // The constants here pass 14, 15, 29 and 31. The fireworks run frames 0–29 of their
            // 30, and the free-spin logo and speakers play back and forth in ping-pong mode.
            this.anticipationColossalAnimatingTileMap = new AnimatingTileMap(this.tileMapColossalReelsAnticipation, 0, COLOSSAL_KISS_SYMBOL_QUEEN, 16f);
            this.pAnimTileMapKissFSLogo = new AnimatingTileMap(this.tileMapKissFSLogo, 0, COLOSSAL_KISS_SYMBOL_JACK, 12f);
            this.pAnimTileMapKissFSLogo.SetPingPong(true);
            this.pAnimTileMapKissFSSpeakers = new AnimatingTileMap(this.tileMapKissFSSpeakers, 0, 20, 16f);
            this.pAnimTileMapKissFSSpeakers.SetPingPong(true);
            this.pAnimTileMapFireworks = new AnimatingTileMap(this.pTileMapFireworks, 0, COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_G, 12f);
            this.pAnimTileMapBigWinFire = new AnimatingTileMap(this.pTileMapBigWinFire, 0, 19, 30f);
            this.pAnimTileMapBigWinLights = new AnimatingTileMap(this.pTileMapBigWinLights, 0, 19, 16f);
            this.pAnimTileMapNovaSpray = new AnimatingTileMap(this.tileMapNovaSpray, 0, COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_A, 16f);
        }

        /// <summary>
        /// Glyph rectangles are fractions of the font texture, and each glyph starts where the
        /// previous one ends; for example ',' starts at 0.0801 and '.' at 0.0801 + 0.0391 ≈ 0.1191.
        /// The more-free-spins font further down reuses this texture with identical rectangles.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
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
            // Tally font on a 1024 × 64 texture, used by pSprite_TextTally and the dummy text
            // sprites. Glyphs follow one another in the same way; '0' starts at 0.0859 + 0.0283 ≈
            // 0.1143.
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
        
        /// <summary>
        /// Every overlay sprite starts at fade level 0, so nothing shows until a bonus or payout
        /// queues a fade. pSprite_DummySprite, pSpriteDummyTransfer, pSpriteDummyBigWinMusic and
        /// psWildReelsTimer carry empty text and act as timers: code queues dummy actions or sounds
        /// on them and checks ActionsComplete.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            this.pSpriteDummyBigWinMusic = new PhantomSprite("", this.pFont_FreeSpinsAwardedFont);
            this.pSpriteDummyTransfer = new PhantomSprite("", this.pFont_FreeSpinsAwardedFont);
            this.psFreeSpinTransition = new PhantomSprite(this.transitionAnimationComp);
            // The transition composition sits on the reel plate's midpoint and stays invisible
            // until UpdateFreeSpinsTriggeredState fades it in.
            this.psFreeSpinTransition.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType));
            this.psFreeSpinTransition.SetFadeLevel(0f);
            this.pSprite_DummySprite = new PhantomSprite("", this.newCreditsWonFont);
            this.pSprite_DummySprite.SetFadeLevel(0f);
            this.pSprite_TallyBox = new PhantomSprite(this.pTextureJsonTally);
            this.pSprite_TallyBox.SetFadeLevel(0f);
            this.pSprite_TallyBox.SetXScale(0.9f);
            this.pSprite_TallyBox.SetYScale(0.9f);
            this.pSprite_TallyBox.SetMidPosition(0.49f, 0.335f);
            this.pSpriteNovaSpray = new PhantomSprite(this.pAnimTileMapNovaSpray);
            this.pSprite_TextTally = new PhantomSprite("", this.newCreditsWonFont);
            this.pSprite_TextTally.SetFadeLevel(0f);
            this.pSprite_TextTally.SetXScale(0.5f);
            this.pSprite_TextTally.SetYScale(2f);
            this.pSprite_TextTally.SetMidPosition(0.5f, 0.5f);
            this.pSprite_MoreFreeSpins = new PhantomSprite(this.pTexture_Kiss_More_Free_Spins);
            this.pSprite_MoreFreeSpins.SetFadeLevel(0f);
            this.pSprite_MoreFreeSpins.SetMidPosition(0.5f, 0.35f);
            this.pSprite_MoreFreeSpins.SetXScale(0.9f);
            this.pSprite_MoreFreeSpins.SetYScale(0.9f);
            this.pSprite_TextMoreFSAwarded = new PhantomSprite("", this.pFont_MoreFSAwardedFont);
            this.pSprite_TextMoreFSAwarded.SetFadeLevel(0f);
            this.pSprite_TextMoreFSAwarded.SetMidPosition(0.5f, 0.3f);
            this.pSprite_FreeSpinsAwarded = new PhantomSprite(this.pTexture_Kiss_Free_Spins);
            this.pSprite_FreeSpinsAwarded.SetFadeLevel(0f);
            this.pSprite_FreeSpinsAwarded.SetMidPosition(0.5f, 0.625f);
            this.pSprite_FreeSpinsAwarded.SetXScale(0.5f);
            this.pSprite_FreeSpinsAwarded.SetYScale(0.55f);
            this.pSprite_TextFSAwarded = new PhantomSprite("", this.pFont_FreeSpinsAwardedFont);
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
            // Main-reel transfer sprites sit at the row-2 midpoint moved down by half a symbol
            // height. The bonus sprites for reels 0–4 get their positions later, when a bonus half
            // lands.
            for (int i = 0; i < 5; i++)
            {
                this.pWildTransferSprites[i] = new PhantomSprite(this.pAnimTileMapWildTransfer[i]);
                PhantomPoint midPos = new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(i, 2, this.m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(i, 2, this.m_eSlotType).y);
                midPos.y += SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f;
                this.pWildTransferSprites[i].SetMidPosition(midPos);
                this.pWildTransferSprites[i].SetFadeLevel(0f);
                this.psWildReelsTimer[i] = new PhantomSprite("", this.newCreditsWonFont);
            }
            for (int j = 0; j < 5; j++)
            {
                this.pBonusLandingSprites[j] = new PhantomSprite(this.pAnimTileMapBonusLand[j]);
                this.pBonusAnimatingSprites[j] = new PhantomSprite(this.pAnimTileMapBonusAnim[j]);
                this.pBonusLandingSprites[j].SetFadeLevel(0f);
                this.pBonusAnimatingSprites[j].SetFadeLevel(0f);
                this.pBonusLandingSpritesBot[j] = new PhantomSprite(this.pAnimTileMapBonusLandBot[j]);
                this.pBonusAnimatingSpritesBot[j] = new PhantomSprite(this.pAnimTileMapBonusAnimBot[j]);
                this.pBonusLandingSpritesBot[j].SetFadeLevel(0f);
                this.pBonusAnimatingSpritesBot[j].SetFadeLevel(0f);
            }
            // k runs from 5 to 9 because COLOSSAL_KISS_SYMBOL_GUITAR is 10, and each sprite wraps
            // colossal animation k − 5. The position takes x from row 6 and y from row 5, then
            // moves down by symbol height / 1.4.
            for (int k = 5; k < COLOSSAL_KISS_SYMBOL_GUITAR; k++)
            {
                this.pWildTransferSprites[k] = new PhantomSprite(this.pAnimTileMapWildColossalTransfer[k - 5]);
                PhantomPoint midPos2 = new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(k, 6, this.m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(k, 5, this.m_eSlotType).y);
                midPos2.y += SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 1.4f;
                this.pWildTransferSprites[k].SetMidPosition(midPos2);
                this.pWildTransferSprites[k].SetFadeLevel(0f);
                this.pBonusLandingSprites[k] = new PhantomSprite(this.pAnimTileMapColossalBonusLand[k - 5]);
                this.pBonusAnimatingSprites[k] = new PhantomSprite(this.pAnimTileMapColossalBonusAnim[k - 5]);
                this.pBonusLandingSprites[k].SetFadeLevel(0f);
                this.pBonusAnimatingSprites[k].SetFadeLevel(0f);
                this.pBonusLandingSpritesBot[k] = new PhantomSprite(this.pAnimTileMapColossalBonusLandBot[k - 5]);
                this.pBonusAnimatingSpritesBot[k] = new PhantomSprite(this.pAnimTileMapColossalBonusAnimBot[k - 5]);
                this.pBonusLandingSpritesBot[k].SetFadeLevel(0f);
                this.pBonusAnimatingSpritesBot[k].SetFadeLevel(0f);
            }
        }

        /// <summary>
        /// The touch-to-start button is moved, disabled and hidden; InitFreeSpinsTriggered hides it
        /// again, and the trigger sequence advances without it.
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();
            this.touchToStartButton.SetMidPosition(new PhantomPoint(0.5f, 0.62f));
            this.touchToStartButton.SetEnabled(false);
            this.touchToStartButton.SetVisible(false);
        }

        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
            // Normalised rectangle of the heat meter, drawn and clipped in RenderReelPlateButtons.
            this.heatMeterRect = new PhantomRect(0.15917969f, 0.059722222f, 0.3642578f, 0.16666667f);
        }

        /// <summary>
        /// usesStandardHeatMeterBonus is a static field, so this assignment applies to every
        /// TORVOVANColossalReelsSlotGame instance, not just this one.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            TORVOVANColossalReelsSlotGame.usesStandardHeatMeterBonus = true;
            this.usesWildTransferBonus = true;
            this.usesWildReelNudgeBonus = true;
            for (int i = 0; i < 5; i++)
            {
                this.bNeedToChangeSymbols[i] = false;
            }
        }

        /// <summary>
        /// Builds a 248-entry lookup from the left-hand ids to this class's symbol ordinals, then
        /// hands it to the math model before InitMathVars. Ids not listed stay -1. A constant used
        /// as a key counts only as its number: COLOSSAL_KISS_SYMBOL_COLOSSAL_KING puts ordinal 17
        /// at id 44, and COLOSSAL_KISS_SYMBOL_PICK puts 9 at id 11. Several ids share an ordinal,
        /// for example ids 60 and 8 both give 0.
        /// </summary>
        public override void InitMathModel()
        {
            var symbolEnumTranslationArray = new int[248];
            for (int i = 0; i < 248; i++)
            {
                symbolEnumTranslationArray[i] = -1;
            }
            symbolEnumTranslationArray[60] = 0;
            symbolEnumTranslationArray[61] = 1;
            symbolEnumTranslationArray[62] = 2;
            symbolEnumTranslationArray[63] = 3;
            symbolEnumTranslationArray[64] = 4;
            symbolEnumTranslationArray[65] = 5;
            symbolEnumTranslationArray[66] = 6;
            symbolEnumTranslationArray[67] = 7;
            symbolEnumTranslationArray[8] = 0;
            symbolEnumTranslationArray[9] = 4;
            symbolEnumTranslationArray[10] = 8;
            symbolEnumTranslationArray[COLOSSAL_KISS_SYMBOL_PICK] = 9;
            symbolEnumTranslationArray[12] = 10;
            symbolEnumTranslationArray[COLOSSAL_KISS_SYMBOL_KING] = 11;
            symbolEnumTranslationArray[COLOSSAL_KISS_SYMBOL_QUEEN] = 12;
            symbolEnumTranslationArray[COLOSSAL_KISS_SYMBOL_JACK] = 13;
            symbolEnumTranslationArray[COLOSSAL_KISS_SYMBOL_WILD] = 14;
            symbolEnumTranslationArray[COLOSSAL_KISS_SYMBOL_BONUS_TOP] = 15;
            symbolEnumTranslationArray[0] = 16;
            symbolEnumTranslationArray[COLOSSAL_KISS_SYMBOL_COLOSSAL_KING] = 17;
            symbolEnumTranslationArray[COLOSSAL_KISS_SYMBOL_COLOSSAL_QUEEN] = 18;
            symbolEnumTranslationArray[90] = 23;
            symbolEnumTranslationArray[91] = 24;
            symbolEnumTranslationArray[92] = 25;
            symbolEnumTranslationArray[93] = 26;
            symbolEnumTranslationArray[94] = 27;
            symbolEnumTranslationArray[95] = 28;
            symbolEnumTranslationArray[96] = 29;
            symbolEnumTranslationArray[97] = 30;
            symbolEnumTranslationArray[102] = 31;
            symbolEnumTranslationArray[103] = 32;
            symbolEnumTranslationArray[104] = 33;
            symbolEnumTranslationArray[105] = 34;
            symbolEnumTranslationArray[106] = 35;
            symbolEnumTranslationArray[107] = 36;
            symbolEnumTranslationArray[108] = 37;
            symbolEnumTranslationArray[109] = 38;
            symbolEnumTranslationArray[77] = 39;
            symbolEnumTranslationArray[78] = 40;
            symbolEnumTranslationArray[79] = 41;
            symbolEnumTranslationArray[80] = 42;
            symbolEnumTranslationArray[81] = 43;
            symbolEnumTranslationArray[82] = 44;
            symbolEnumTranslationArray[83] = 45;
            symbolEnumTranslationArray[84] = 46;
            symbolEnumTranslationArray[72] = 47;
            symbolEnumTranslationArray[88] = 48;
            symbolEnumTranslationArray[89] = 49;
            // The offsets 0–3 and 0–7 place cluster ordinals 19–22 at ids 68–71 and 50–57 at ids
            // 114–121.
            int offset = 0;
            for (int i = 19; i <= 22; i++)
            {
                offset = i - 19;
                symbolEnumTranslationArray[68 + offset] = i;
            }
            for (int i = 50; i <= 57; i++)
            {
                offset = i - 50;
                symbolEnumTranslationArray[114 + offset] = i;
            }
            this.mathModel.SetSymbolImageIndices(symbolEnumTranslationArray);
            this.mathModel.InitMathVars();
        }

        /// <summary>
        /// The order matters. Reel probabilities are set after InitReels because InitReelProbs
        /// hands slotReels to the math model. SetSavedReels then snapshots those reels, and bonus
        /// coordinates come last.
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

        /// <summary>
        /// Stores the revision keyword string and logs the last-change text at TRIVIAL level.
        /// </summary>
        protected override void InitRevInfo()
        {
            this.revKeywordSubstitionIdString = "$Id: ColossalKissSlotGame.cs 10932 2013-04-17 14:31:52Z builduser $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + this.GetLastRevInfo());
        }

        /// <summary>
        /// Ranks 0 for STARCHILD_A–D and 1 for SPACEMAN_A–D, the same values GetAnyPaySymbolRank
        /// returns; ordinals 8–13 get ranks 2 to 7. The ranks are written before the math model
        /// receives symbolPays.
        /// </summary>
        public override void InitSymbolPays()
        {
            base.InitSymbolPays();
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
            this.iSymbolRank[COLOSSAL_KISS_SYMBOL_GUITAR] = 4;
            this.iSymbolRank[COLOSSAL_KISS_SYMBOL_PICK] = 5;
            this.iSymbolRank[12] = 6;
            this.iSymbolRank[COLOSSAL_KISS_SYMBOL_KING] = 7;
            this.mathModel.InitSymbolPays(this.symbolPays);
        }

        public override void InitReelProbs()
        {
            base.InitReelProbs();
            this.mathModel.InitReelProbs(this.slotReels);
        }

        public override void InitFreeSpinReelProbs()
        {
            base.InitFreeSpinReelProbs();
            this.mathModel.InitFreeSpinReelProbs(this.slotReels);
        }

        /// <summary>
        /// Skipped during a skill stop or before both anticipation animations exist. Main reels use
        /// the default slowdown, while colossal reels (index 5 and up) pass 2000f. Spin music fades
        /// out over 100 ms. HandleReelLandedEvent calls this with the reel after the one that just
        /// landed.
        /// </summary>
        public override void DoReelAnticipation(int reel)
        {
            if ((!this.m_bDoingSkillStop) && (this.anticipationMainReelAnimatingTileMap != null) && (this.anticipationColossalAnimatingTileMap != null))
            {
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

        /// <summary>
        /// Every sound type, including the default, returns null, so this game supplies no per-slot
        /// sound for these events.
        /// </summary>
        public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
        {
            switch (eSoundType) {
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

        /// <summary>
        /// Returns null for every bonus, id 0 included.
        /// </summary>
        public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
        {
            if (this.GetCurrentBonusID() == 0)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Beat times in milliseconds: 125 for the generic ding and any unlisted type, 500 for
        /// normal and both jackpot loops.
        /// </summary>
        public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
        {
            switch (eType) {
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

        /// <summary>
        /// Counts scatters per reel. A reel already flagged by HandleReelLandedEvent adds 1. An
        /// unflagged reel is rescanned and adds 1 for a main bonus half and 1 more for a colossal
        /// bonus half. The base game and free spins differ only in which flag array is read.
        /// Example: flags on reels 0, 2 and 6 and no other bonus halves give a count of 3.
        /// </summary>
        public override void SetScatterPayout()
        {
            var line = new WinningLineInfo();
            int scatterCount = 0;
            int revealReelCount = this.m_iTotalNumberOfReels;
            if (!this.m_bDoingFreeSpins)
            {
                for (int reel = 0; reel < this.m_iTotalNumberOfReels; reel++)
                {
                    if (!this.bScatterFoundMain[reel])
                    {
                        if (this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, GetBonusSymbolTop(), false) + this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, GetBonusSymbolBottom(), false) > 0)
                        {
                            scatterCount++;
                        }
                        if (this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, GetColossalBonusSymbolTop(), false) + this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, GetColossalBonusSymbolBottom(), false) > 0)
                        {
                            scatterCount++;
                        }
                    }
                    else
                    {
                        scatterCount++;
                    }
                }
            }
            else
            {
                for (int reel = 0; reel < this.m_iTotalNumberOfReels; reel++)
                {
                    if (!this.bScatterFoundFS[reel])
                    {
                        if (this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, GetBonusSymbolTop(), false) + this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, GetBonusSymbolBottom(), false) > 0)
                        {
                            scatterCount++;
                        }
                        if (this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, GetColossalBonusSymbolTop(), false) + this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, GetColossalBonusSymbolBottom(), false) > 0)
                        {
                            scatterCount++;
                        }
                    }
                    else
                    {
                        scatterCount++;
                    }
                }
            }
            // Caps the count at 5 before the pay lookup, so six flagged reels pay as five.
            if (scatterCount > 5)
            {
                scatterCount = 5;
            }
            // Under three scatters every per-reel flag is cleared. bAnimatingThisReelBonus is kept
            // during free spins, where it still holds the base-game trigger reels that
            // TransitionOutOfFreeSpins replays.
            if (scatterCount < 3)
            {
                for (int reel = 0; reel < this.m_iTotalNumberOfReels; reel++)
                {
                    this.bScatterFoundFS[reel] = false;
                    this.bScatterFoundMain[reel] = false;
                    if (!this.m_bDoingFreeSpins)
                    {
                        this.bAnimatingThisReelBonus[reel] = false;
                    }
                    this.bAnimatingThisFSReelBonus[reel] = false;
                }
            }
            // The pay is the scatter symbol's pay for the capped count times the total bet. A
            // nonzero pay becomes a SPECIFIC_SYMBOLS line whose credits are also multiplied by
            // GetMultiplierForPayout and m_iPowerMultiplier. The paylineIndex of -1 makes
            // AdvanceWinningLines hold this line for 1000 ms.
            long iWinAmount = this.GetSymbolPayout(GetScatterSymbol(), scatterCount) * (long)this.GetTotalBetAmount(false);
            if (iWinAmount > 0)
            {
                line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                line.paylineIndex = -1;
                line.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(this.m_eSlotType);
                line.creditsWon = iWinAmount * GetMultiplierForPayout() * this.m_iPowerMultiplier;
                line.winningSymbolCount = scatterCount;
                line.ClearWinningSymbols();
                line.AddWinningSymbol(GetScatterSymbol());
                // Records the first bonus half on each reel as a symbol of interest. Rows 1 up to
                // the main row count are scanned on reels 0–4, and up to the colossal row count on
                // reels 5–9.
                for (int reel = 0; reel < revealReelCount; reel++)
                {
                    bool bIsBonusSymbolPresent = false;
                    int bottomRow = SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType) + 1;
                    if (reel > 4)
                    {
                        bottomRow = SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType) + 1;
                    }
                    for (int row = 1; !bIsBonusSymbolPresent && row < bottomRow; row++)
                    {
                        int symbol = this.GetSymbolImageIndexIgnoringOverlays(reel, row);
                        if (symbol == GetBonusSymbolTop() || symbol == GetBonusSymbolBottom() || symbol == GetColossalBonusSymbolTop() || symbol == GetColossalBonusSymbolBottom())
                        {
                            bIsBonusSymbolPresent = true;
                            line.AddSymbolOfInterest(reel, row);
                        }
                    }
                }
                line.text = GetScatterPaidText(line.creditsWon);
                AddWinningLine(line);
                SlotEventDispatcher.Broadcast(new SlotEventScatterPay(scatterCount, this.m_bDoingFreeSpins, line.creditsWon));
            }
        }

        /// <summary>
        /// Draws the big-win fire and lights once the nova spray's actions are done; every tier
        /// draws the same pair. It then draws the heat meter clipped to the paylines revealed so
        /// far, the two reel frames, and either the help and denomination buttons (base game) or
        /// the free-spins overlay.
        /// </summary>
        public override void RenderReelPlateButtons()
        {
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
                else
                {
                    if (this.howBigWin == 2)
                    {
                        if (this.pSpriteNovaSpray.ActionsComplete())
                        {
                            this.pSpriteBigWinLights.Update();
                            this.pSpriteBigWinFire.Update();
                            this.pSpriteBigWinFire.Draw();
                            this.pSpriteBigWinLights.Draw();
                        }
                    }
                    else
                    {
                        if (this.pSpriteNovaSpray.ActionsComplete())
                        {
                            this.pSpriteBigWinLights.Update();
                            this.pSpriteBigWinFire.Update();
                            this.pSpriteBigWinFire.Draw();
                            this.pSpriteBigWinLights.Draw();
                        }
                    }
                }
            }
            // The clip's top edge sits 0.82·h·(1 − shown/100) below the meter's top. For example,
            // 25 paylines shown put it 0.615·h down, and 100 put it at the top. With none shown it
            // starts a full meter height down.
            if (this.currentPaylineShown > 0)
            {
                DrawUtils.SetClipRect(new PhantomRect(this.heatMeterRect.x, this.heatMeterRect.y + (this.heatMeterRect.h * 0.82f - this.heatMeterRect.h * 0.82f / 100f * this.currentPaylineShown), this.heatMeterRect.w, this.heatMeterRect.h));
            }
            else
            {
                DrawUtils.SetClipRect(new PhantomRect(this.heatMeterRect.x, this.heatMeterRect.y + this.heatMeterRect.h, this.heatMeterRect.w, this.heatMeterRect.h));
            }
            this.pTextureHeatMeter.Draw(this.heatMeterRect, null);
            DrawUtils.UnSetClipRect();
            this.pTextureColossalReelFrame.Draw(this.r_ColossalReel, null);
            this.pTextureMainReelFrame.Draw(this.r_MainReel, null);
            if (this.m_eRenderState == RenderStates.SHOWING_REELS)
            {
                // Help is enabled only while reels are showing, input is not disabled and the
                // denomination button is configured.
                this.helpButton.SetEnabled(!this.bInputDisabled && CONFIG_bUseChangeDenomButton);
            }
            if (!this.m_bDoingFreeSpins)
            {
                if (CONFIG_bUseChangeDenomButton)
                {
                    this.helpButton.Draw();
                    this.denomButton.Draw();
                    this.pTextureHelpPaysOverlay.Draw(new PhantomRect(0.15234375f, 0.73194444f, 0.0359375f, 0.0375f), null);
                    this.pTextureChangeDenomOverlay.Draw(new PhantomRect(0.20625f, 0.7583333f, 0.0359375f, 0.030555556f), null);
                }
            }
            else
            {
                this.pTextureFreeSpinsOverlay.Draw(new PhantomRect(0.1953125f, 0.70694447f, 0.05703125f, 0.07638889f), null);
            }
        }

        /// <summary>
        /// When the base class is not used, index 0 through 10 selects the matching payglass
        /// drawable, and any other index draws nothing. Indices 0–5 are the six built in
        /// InitPhantomTextures.
        /// </summary>
        public override void RenderPaycharts()
        {
            if (this.useBaseClassFunctionality)
            {
                base.RenderPaycharts();
            }
            else
            {
                if (this.m_iCurrentPaychartIndex == 0)
                {
                    this.payglass1Drawable.Draw(this.paychartDrawRect, null);
                }
                else
                {
                    if (this.m_iCurrentPaychartIndex == 1)
                    {
                        this.payglass2Drawable.Draw(this.paychartDrawRect, null);
                    }
                    else
                    {
                        if (this.m_iCurrentPaychartIndex == 2)
                        {
                            this.payglass3Drawable.Draw(this.paychartDrawRect, null);
                        }
                        else
                        {
                            if (this.m_iCurrentPaychartIndex == 3)
                            {
                                this.payglass4Drawable.Draw(this.paychartDrawRect, null);
                            }
                            else
                            {
                                if (this.m_iCurrentPaychartIndex == 4)
                                {
                                    this.payglass5Drawable.Draw(this.paychartDrawRect, null);
                                }
                                else
                                {
                                    if (this.m_iCurrentPaychartIndex == 5)
                                    {
                                        this.payglass6Drawable.Draw(this.paychartDrawRect, null);
                                    }
                                    else
                                    {
                                        if (this.m_iCurrentPaychartIndex == 6)
                                        {
                                            this.payglass7Drawable.Draw(this.paychartDrawRect, null);
                                        }
                                        else
                                        {
                                            if (this.m_iCurrentPaychartIndex == 7)
                                            {
                                                this.payglass8Drawable.Draw(this.paychartDrawRect, null);
                                            }
                                            else
                                            {
                                                if (this.m_iCurrentPaychartIndex == 8)
                                                {
                                                    this.payglass9Drawable.Draw(this.paychartDrawRect, null);
                                                }
                                                else
                                                {
                                                    if (this.m_iCurrentPaychartIndex == 9)
                                                    {
                                                        this.payglass10Drawable.Draw(this.paychartDrawRect, null);
                                                    }
                                                    else
                                                    {
                                                        if (this.m_iCurrentPaychartIndex == 10)
                                                        {
                                                            this.payglass11Drawable.Draw(this.paychartDrawRect, null);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The history rectangles are reassigned on every render of this branch.
                this.r_HisBetAmount = new PhantomRect(0.37688f, 0.8493f, 0.08f, 0.154f);
                this.r_HisLines = new PhantomRect(0.460875f, 0.8493f, 0.09354375f, 0.154f);
                this.r_HisTotalWin = new PhantomRect(0.556f, 0.8493f, 0.08f, 0.154f);
            }
        }

        /// <summary>
        /// On colossal reels an active wild transfer overrides the landed symbol with the colossal
        /// wild. With shrinking wilds this depends on shrinkingWilds cell (reel − 5, row − 1);
        /// otherwise it depends on the reel's transfer sprite still having queued actions. All
        /// other cases pass the base class's symbol to the math model, together with the reel and
        /// the free-spin flag.
        /// </summary>
        public override int GetSymbolImageIndex(int reel, int row)
        {
            if (this.usesShrinkingWilds)
            {
                if ((this.usesWildTransferBonus) && reel >= 5 && (this.shrinkingWilds[reel - 5, row - 1].GetIsActive()))
                {
                    return this.GetColossalWildSymbol();
                }
            }
            else
            {
                if (this.usesWildTransferBonus && reel >= 5 && (!this.pWildTransferSprites[reel].ActionsComplete()))
                {
                    return this.GetColossalWildSymbol();
                }
            }
            int symbolType = base.GetSymbolImageIndex((int)reel, (int)row);
            return this.mathModel.GetSymbolImageIndex(symbolType, reel, this.m_bDoingFreeSpins);
        }

        /// <summary>
        /// Advances the wild transfer animations on all ten reels.
        /// </summary>
        public override void UpdateSymbolOverlayLayer()
        {
            for (int i = 0; i < COLOSSAL_KISS_SYMBOL_GUITAR; i++)
            {
                this.pWildTransferSprites[i].Update();
            }
        }

        /// <summary>
        /// Main and colossal bonus halves draw above the wild transfer animation; no other symbol
        /// does.
        /// </summary>
        public override bool SymbolDrawsOverWildTransfer(int symbol)
        {
            return this.SymbolIsBonus(symbol);
        }

        /// <summary>
        /// Clears per-spin bonus state before a spin: the landed count, the trigger flag, the
        /// scatter flags and bonus sprite fades on every reel, and the full-wild marks on the five
        /// main reels. If a main reel's transfer sprite still has queued actions, rows 0–11 of that
        /// reel are set to the colossal wild before the sprite is cleared and hidden.
        /// </summary>
        public override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            this.bAnimateSymbolsOncePerSpin = true;
            this.bonusSymbolsLanded = 0;
            this.bFreeSpinsTriggered = false;
            for (int i = 0; i < this.m_iTotalNumberOfReels; i++)
            {
                this.bScatterFoundFS[i] = false;
                this.bScatterFoundMain[i] = false;
                this.pBonusLandingSprites[i].SetFadeLevel(0f);
                this.pBonusLandingSpritesBot[i].SetFadeLevel(0f);
                this.pBonusAnimatingSprites[i].SetFadeLevel(0f);
                this.pBonusAnimatingSpritesBot[i].SetFadeLevel(0f);
            }
            for (int i = 0; i < 5; i++)
            {
                this.bReelFullWild[i] = false;
            }
            this.mathModel.SetRevealSymbol(this.m_bDoingFreeSpins);
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    if (!this.usesShrinkingWilds)
                    {
                        if (!this.pWildTransferSprites[i].ActionsComplete())
                        {
                            this.slotReels[i].SetSymbolType(j, GetColossalWildSymbol());
                        }
                    }
                }
                if (!this.pWildTransferSprites[i].ActionsComplete())
                {
                    this.pWildTransferSprites[i].ClearActionsQueue();
                    this.pWildTransferSprites[i].SetFadeLevel(0f);
                }
            }
        }

        /// <summary>
        /// Base and free-spin wilds are both ordinal 16, and both colossal wild getters return 47,
        /// so SymbolIsWild effectively tests two values.
        /// </summary>
        public override int GetWildSymbol()
        {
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

        /// <summary>
        /// The scatter is the bonus top half, ordinal 17. SetScatterPayout asks for 17's pay even
        /// when bottom or colossal halves produced the count.
        /// </summary>
        public override int GetScatterSymbol()
        {
            return this.GetBonusSymbol();
        }

        /// <summary>
        /// -1 means no dedicated free-spin symbol; the bonus halves trigger free spins instead.
        /// </summary>
        public override int GetFreeSpinSymbol()
        {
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

        /// <summary>
        /// Highest named ordinal, 49; the colossal cluster ordinals 50–57 lie above it.
        /// </summary>
        public override int GetLastSymbol()
        {
            return COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_BOTTOM;
        }

        public override int GetSymbolCount()
        {
            return COLOSSAL_KISS_SYMBOL_COUNT;
        }

        /// <summary>
        /// Queues the bonuses found during this spin's landings. Three or more bonus halves queue
        /// the free-spin award (id 0) in the base game or a retrigger (id 3) during free spins. Any
        /// main reel marked full-wild queues the wild transfer (id 98). Each entry is pushed onto
        /// GetRelevantTaskQueue rather than onto theQueue.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);
            if (this.bonusSymbolsLanded >= 3)
            {
                if (!this.m_bDoingFreeSpins)
                {
                    BonusInformation line = new BonusInformation();
                    line.eTaskType = BonusRoundTasks.FREE_SPINS;
                    line.iUniqueID = 0;
                    // UpdateFreeSpinsTriggeredState waits this 3000 ms in
                    // COLSP_WaitingForEndBonusHighlight before starting the transition.
                    line.fTimeToShowTriggered = 3000;
                    line.m_bUsePayoutTaskQueue = true;
                    line.bHideHUDItems = false;
                    // Turns the landed count into 8, 12 or 20 spins and also sets multiplierForFS.
                    line.iFreeSpinCount = this.GetKissFreeSpinsWon();
                    line.bNeedsToShowPaylineInfo = false;
                    line.line.winningSymbolCount = this.bonusSymbolsLanded;
                    line.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    // 17, 18, 48 and 49 are the main and colossal bonus top and bottom ordinals;
                    // the first such row on each of the ten reels is recorded.
                    for (int reel = 0; reel < COLOSSAL_KISS_SYMBOL_GUITAR; reel++)
                    {
                        bool bIsBonusSymbolPresent = false;
                        int bottomRow = SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType) + 1;
                        if (reel > 4)
                        {
                            bottomRow = SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType) + 1;
                        }
                        for (int row = 1; row < bottomRow && !bIsBonusSymbolPresent; row++)
                        {
                            int symbol = this.GetSymbolImageIndexIgnoringOverlays(reel, row);
                            if (symbol != 17 && symbol != 18 && symbol != 48 && symbol != 49)
                            {
                                continue;
                            }
                            bIsBonusSymbolPresent = true;
                            line.line.AddSymbolOfInterest(reel, row);
                        }
                    }
                    this.GetRelevantTaskQueue().PushFront(line);
                }
                else
                {
                    BonusInformation retriggerInfo = new BonusInformation();
                    retriggerInfo.eTaskType = BonusRoundTasks.BONUS;
                    retriggerInfo.iUniqueID = 3;
                    // With insta spins the retrigger is shown for 10 ms instead of 1500 ms.
                    retriggerInfo.fTimeToShowTriggered = (bInstaSpinsEnabled ? 10f : 1500f);
                    retriggerInfo.m_bUsePayoutTaskQueue = false;
                    retriggerInfo.bHideHUDItems = false;
                    retriggerInfo.bNeedsToShowPaylineInfo = false;
                    // Reels that caught a bonus half this free spin restart their looping bonus
                    // animation now, clearing the flag; all other reels' bonus sprites are hidden.
                    for (int reel = 0; reel < COLOSSAL_KISS_SYMBOL_GUITAR; reel++)
                    {
                        if (this.bAnimatingThisFSReelBonus[reel])
                        {
                            this.bAnimatingThisFSReelBonus[reel] = false;
                            this.pBonusAnimatingSprites[reel].SetFadeLevel(1f);
                            this.pBonusAnimatingSpritesBot[reel].SetFadeLevel(1f);
                            this.pBonusAnimatingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                            this.pBonusAnimatingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                        }
                        else
                        {
                            this.pBonusAnimatingSprites[reel].SetFadeLevel(0f);
                            this.pBonusAnimatingSpritesBot[reel].SetFadeLevel(0f);
                        }
                    }
                    this.pSampleFSRetrigger.Play();
                    retriggerInfo.line.winningSymbolCount = this.bonusSymbolsLanded;
                    retriggerInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    for (int reel = 0; reel < COLOSSAL_KISS_SYMBOL_GUITAR; reel++)
                    {
                        bool bIsBonusSymbolPresent = false;
                        int bottomRow = SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType) + 1;
                        if (reel > 4)
                        {
                            bottomRow = SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType) + 1;
                        }
                        for (int row = 1; row < bottomRow && !bIsBonusSymbolPresent; row++)
                        {
                            // Unlike the award branch, this scan uses GetSymbolImageIndex, so a
                            // colossal reel whose transfer sprite is still running reads as the
                            // colossal wild here.
                            int symbol = this.GetSymbolImageIndex(reel, row);
                            if (symbol != 17 && symbol != 18 && symbol != 48 && symbol != 49)
                            {
                                continue;
                            }
                            bIsBonusSymbolPresent = true;
                            retriggerInfo.line.AddSymbolOfInterest(reel, row);
                        }
                    }
                    retriggerInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(this.m_eSlotType);
                    this.GetRelevantTaskQueue().PushFront(retriggerInfo);
                }
            }
            // Queued with zero show and transition time; UpdateBonus then runs the copy onto the
            // colossal reels.
            if (MainReelFoundFullWild())
            {
                BonusInformation wildTransferInfo = new BonusInformation();
                wildTransferInfo.eTaskType = BonusRoundTasks.BONUS;
                wildTransferInfo.iUniqueID = 98;
                wildTransferInfo.m_bUsePayoutTaskQueue = false;
                wildTransferInfo.bNeedsToShowPaylineInfo = false;
                wildTransferInfo.fTimeToShowTriggered = 0f;
                wildTransferInfo.fTimeToTransitionOutOf = 0f;
                this.GetRelevantTaskQueue().PushFront(wildTransferInfo);
            }
        }

        /// <summary>
        /// Queues the free-spin tally (id 2) after the last free spin, when no retrigger landed.
        /// With insta spins the tally is not queued at all.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            if (this.m_bDoingFreeSpins && this.m_iNumberOfFreeSpins == 0 && this.bonusSymbolsLanded < 3)
            {
                BonusInformation tallyInfo = new BonusInformation();
                tallyInfo.eTaskType = BonusRoundTasks.BONUS;
                tallyInfo.iUniqueID = 2;
                tallyInfo.fTimeToShowTriggered = 0f;
                tallyInfo.bHideHUDItems = false;
                tallyInfo.bNeedsToShowPaylineInfo = false;
                if (!bInstaSpinsEnabled)
                {
                    this.AddBonusToQueue(tallyInfo, theQueue);
                }
            }
        }

        /// <summary>
        /// Base game: stops the free-spin logo and speaker animations, then draws logo tile 3
        /// during a payline reveal, while paylines show or during a big win, and tile 1 otherwise.
        /// Free spins: during a reveal or while paylines show, only the speakers animate behind
        /// tile 3; otherwise both animations start if idle and are drawn. The logo draws share one
        /// anchor point.
        /// </summary>
        public override void RenderGameLogoAndInfoBanners()
        {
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
                if (this.GetCurrentBonusID() == 97 || this.currentPaylineShown > 0 || this.bShowingBigWin)
                {
                    this.pTileMapKissLogos.DrawMid(3, 0.34179688f, 0.14322917f);
                }
                else
                {
                    this.pTileMapKissLogos.DrawMid(1, 0.34179688f, 0.14322917f);
                }
            }
            else
            {
                if (this.m_bDoingFreeSpins)
                {
                    if (this.GetCurrentBonusID() == 97 || this.currentPaylineShown > 0)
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
        }

        /// <summary>
        /// For the award, tally, retrigger, wild-transfer and id 5 bonuses, the whole slot is
        /// redrawn layer by layer on top of the base class's bonus rendering, so the reels stay
        /// visible behind the overlays.
        /// </summary>
        public override void RenderBonusRound()
        {
            base.RenderBonusRound();
            if (this.GetCurrentBonusID() == 5 || this.GetCurrentBonusID() == 0 || this.GetCurrentBonusID() == 2 || this.GetCurrentBonusID() == 3 || this.GetCurrentBonusID() == 98)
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

        /// <summary>
        /// Clears wild-transfer sprites still running on the main reels and resets the saved
        /// shrinking-wild flags. It then schedules the base-game trigger animation to replay on the
        /// restored reels.
        /// </summary>
        public override void TransitionOutOfFreeSpins()
        {
            float time = PhantomUtil.PhantomGetTimeMS();
            base.TransitionOutOfFreeSpins();
            this.bAnimateSymbolsOncePerSpin = true;
            if (!this.usesShrinkingWilds)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (!this.pWildTransferSprites[i].ActionsComplete() || this.bSavedShrinkingWilds[i])
                    {
                        this.pWildTransferSprites[i].ClearActionsQueue();
                        this.pWildTransferSprites[i].SetFadeLevel(0f);
                        this.bSavedShrinkingWilds[i] = false;
                    }
                }
            }
            // Reels flagged when free spins triggered fade their looping bonus animation back in
            // 2500 ms later, at the positions saved in rAnimatingSpritesLoc and
            // rAnimatingSpritesLocBot. Each flag is cleared as it is used.
            float delay = 2500f;
            for (int i = 0; i < this.m_iTotalNumberOfReels; i++)
            {
                this.pBonusAnimatingSprites[i].SetFadeLevel(0f);
                this.pBonusAnimatingSpritesBot[i].SetFadeLevel(0f);
                if (this.bAnimatingThisReelBonus[i])
                {
                    this.bAnimatingThisReelBonus[i] = false;
                    this.pBonusAnimatingSprites[i].QueueFade(time + delay, 0f, 1f, 50f);
                    this.pBonusAnimatingSpritesBot[i].QueueFade(time + delay, 0f, 1f, 50f);
                    this.pBonusAnimatingSprites[i].QueueStartAnimation(time + delay);
                    this.pBonusAnimatingSpritesBot[i].QueueStartAnimation(time + delay);
                    this.pBonusAnimatingSprites[i].SetMidPosition(this.rAnimatingSpritesLoc[i]);
                    this.pBonusAnimatingSpritesBot[i].SetMidPosition(this.rAnimatingSpritesLocBot[i]);
                }
            }
        }

        public override void RenderGoldPayboxes()
        {
            // Don't render payboxes
        }

        /// <summary>
        /// Sets up the free-spin trigger sequence: moves to the first sub-state, plays the intro,
        /// restarts the looping bonus animation on the base-game reels that caught a bonus half and
        /// hides the rest.
        /// </summary>
        public override void InitFreeSpinsTriggered()
        {
            base.InitFreeSpinsTriggered();
            this.m_eSubGameState = ColKiss_Bonus_States.COLSP_WaitingForEndBonusHighlight;
            this.pSample_KISS_INTRO.Play();
            for (int i = 0; i < COLOSSAL_KISS_SYMBOL_GUITAR; i++)
            {
                if (this.bAnimatingThisReelBonus[i])
                {
                    this.pBonusAnimatingSprites[i].SetFadeLevel(1f);
                    this.pBonusAnimatingSpritesBot[i].SetFadeLevel(1f);
                    this.pBonusAnimatingSprites[i].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                    this.pBonusAnimatingSpritesBot[i].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                }
                else
                {
                    this.pBonusAnimatingSprites[i].SetFadeLevel(0f);
                    this.pBonusAnimatingSpritesBot[i].SetFadeLevel(0f);
                }
            }
            this.touchToStartButton.SetVisible(false);
        }

        /// <summary>
        /// Advances the free-spin entry by one sub-state per update. After fTimeToShowTriggered
        /// (3000 ms) it starts the transition composition and a 6000 ms timer. At 6000 ms the reels
        /// switch to free-spin strips under the composition and the award panel fades in. When the
        /// composition's fade-out, queued at 8600 ms, completes, the panel fades out and music
        /// starts. One update later control returns to SHOWING_PAYOUTS.
        /// </summary>
        public override void UpdateFreeSpinsTriggeredState()
        {
            float fTime = (float)PhantomUtil.PhantomGetTimeMS();
            if (this.m_eSubGameState == ColKiss_Bonus_States.COLSP_WaitingForEndBonusHighlight)
            {
                if (PhantomUtil.PhantomGetTimeMS() - this.m_fStateUpdateTimer > (float)m_CurrentBonusStack.Last().fTimeToShowTriggered)
                {
                    this.pSample_KissBonusOpen.Play();
                    this.psFreeSpinTransition.QueueStartAnimation((float)fTime);
                    this.psFreeSpinTransition.QueueFade((float)fTime, 0f, 1f, 50f);
                    // The composition fades in over 50 ms and is set to fade out at 8600 ms, while
                    // the 6000 ms dummy timer lets the reels switch while the composition still
                    // covers them.
                    this.psFreeSpinTransition.QueueFade((float)fTime + 8600f, 1f, 0f, 50f);
                    for (int reel = 0; reel < COLOSSAL_KISS_SYMBOL_GUITAR; reel++)
                    {
                        this.pBonusAnimatingSprites[reel].SetFadeLevel(0f);
                        this.pBonusAnimatingSpritesBot[reel].SetFadeLevel(0f);
                    }
                    this.pSprite_DummySprite.QueueDummyAction(fTime, 6000f);
                    this.m_eSubGameState = ColKiss_Bonus_States.COLSP_TransitionReels;
                }
            }
            else
            {
                if (this.m_eSubGameState == ColKiss_Bonus_States.COLSP_TransitionReels)
                {
                    if (this.pSprite_DummySprite.ActionsComplete())
                    {
                        // Entering free spins: symbols go idle, lines clear, the base reels are
                        // saved for RestoreSavedReels, free-spin probabilities load, and saved and
                        // live reels cross-fade over 50 ms.
                        this.m_bDoingFreeSpins = true;
                        this.SetAllSymbolsState(SymbolStates.IDLE);
                        this.ClearWinningLines();
                        this.SetSavedReels();
                        this.InitFreeSpinReelProbs();
                        this.SetSavedReelsToFadeOut(50f);
                        this.SetReelsToFadeIn(50f);
                        for (int reel = 0; reel < 5; reel++)
                        {
                            this.pBigWinScatter[reel].SetFadeLevel(0f);
                            this.pColossalWinScatter[reel].SetFadeLevel(0f);
                            // pSprite_BigWinSmall is touched only for rows up to the main row
                            // count; pSprite_ColossalWinSmall is touched for every colossal row.
                            for (int row = 0; row < SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType); row++)
                            {
                                if (row <= SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType))
                                {
                                    this.pSprite_BigWinSmall[reel, row].SetFadeLevel(0f);
                                }
                                this.pSprite_ColossalWinSmall[reel, row].SetFadeLevel(0f);
                            }
                        }
                        this.SetGoldBoxesFadeLevel(0f);
                        this.pSprite_TextFSAwarded.SetMidPosition(0.5f, 0.6f);
                        // The spin count comes from the last entry of m_CurrentBonusStack, the
                        // bonus information whose iFreeSpinCount AddPrePayBonusRoundsToQueue set.
                        this.pSprite_TextFSAwarded.SetText(this.m_CurrentBonusStack.Last().iFreeSpinCount.ToString());
                        this.pSprite_FreeSpinsAwarded.QueueFade(fTime, 0f, 1f, 500f);
                        this.pSprite_TextFSAwarded.QueueFade(fTime, 0f, 1f, 500f);
                        this.pSprite_DarkOverlay.QueueFade(fTime, 0f, 1f, 500f);
                        this.m_eSubGameState = ColKiss_Bonus_States.COLSP_LastHalfTransitionAnimation;
                    }
                }
                else
                {
                    if (this.m_eSubGameState == ColKiss_Bonus_States.COLSP_LastHalfTransitionAnimation)
                    {
                        if (this.psFreeSpinTransition.ActionsComplete())
                        {
                            this.psFreeSpinTransition.SetFadeLevel(0f);
                            this.psFreeSpinTransition.SetCurrentTile(0);
                            this.m_eSubGameState = ColKiss_Bonus_States.COLSP_WaitForClickToStartFreeSpins;
                        }
                    }
                    else
                    {
                        // Runs on the first update after the composition finishes and does not
                        // check input. The panel, count and overlay fade out over 1000 ms while
                        // free-spin music starts.
                        if (this.m_eSubGameState == ColKiss_Bonus_States.COLSP_WaitForClickToStartFreeSpins)
                        {
                            this.pSprite_FreeSpinsAwarded.QueueFade(fTime, 1f, 0f, 1000f);
                            this.pSprite_TextFSAwarded.QueueFade(fTime, 1f, 0f, 1000f);
                            this.pSprite_DarkOverlay.QueueFade(fTime, 1f, 0f, 1000f);
                            this.pSample_KISS_INTRO.Stop();
                            this.StartFreeSpinMusic();
                            this.m_eSubGameState = ColKiss_Bonus_States.COLSP_END_Transition;
                        }
                        else
                        {
                            // Hands control back: SHOWING_PAYOUTS with every payline marked shown,
                            // both timers restarted, and the free-spins-started event broadcast.
                            if (this.m_eSubGameState == ColKiss_Bonus_States.COLSP_END_Transition)
                            {
                                this.m_eSubGameState = ColKiss_Bonus_States.InitialState;
                                this.m_eGameState = GameStates.SHOWING_PAYOUTS;
                                this.m_bDoingFreeSpins = true;
                                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
                                this.m_bShownAllWinningPaylines = true;
                                this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                                this.m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
                            }
                        }
                    }
                }
            }
        }

        public override void SetGoldBoxesFadeLevel(float fFadeLevel)
        {
            // Don't render payboxes
        }

        /// <summary>
        /// Per main reel, when the 700 ms timer queued on a free-spin wild landing finishes, rows
        /// 1–4 become the wild symbol. It also advances the transfer sprites, the dummy timers and
        /// the transition composition, and polls the big-win music timer.
        /// </summary>
        public override void UpdateGameOverlayLayer()
        {
            for (int i = 0; i < 5; i++)
            {
                this.psWildReelsTimer[i].Update();
                if (this.bNeedToChangeSymbols[i] && this.psWildReelsTimer[i].ActionsComplete())
                {
                    this.bNeedToChangeSymbols[i] = false;
                    for (int j = 1; j < 5; j++)
                    {
                        this.slotReels[i].SetSymbolType(j, this.GetWildSymbol());
                    }
                }
            }
            for (int i = 0; i < COLOSSAL_KISS_SYMBOL_GUITAR; i++)
            {
                this.pWildTransferSprites[i].Update();
            }
            this.pSpriteDummyBigWinMusic.Update();
            this.touchToStartButton.Update();
            this.psFreeSpinTransition.Update();
            this.pSprite_DummySprite.Update();
            if (this.pTimerStopPayoutMusic.IsStarted())
            {
                this.WaitStopAndPlay();
            }
        }

        /// <summary>
        /// Sets up the bonus named by GetCurrentBonusID. Id 0 returns at once. Ids 2 and 3 queue
        /// their overlay fades and a dummy timer that UpdateBonus waits on. Id 98 sets the
        /// transfer's first sub-state. Id 97's payline reveal runs first whenever it is current.
        /// </summary>
        public override void InitBonus()
        {
            float fTime = (float)PhantomUtil.PhantomGetTimeMS();
            // Bonus 97 pays lines and scatters first. If anything won and free spins did not
            // trigger, it starts a 250 ms timer that UpdateBonus uses to step currentPaylineShown.
            // The base game plays the green loop, while free spins raise the blue loop that
            // StartFreeSpinMusic started at volume 0. With no win, or when free spins triggered,
            // the lines clear and the payout check runs immediately.
            if (this.GetCurrentBonusID() == 97)
            {
                this.ClearWinningLines();
                this.DoPaylinePayouts();
                this.SetScatterPayout();
                if (this.GetTotalWinAmount() > 0 && (!bFreeSpinsTriggered) )
                {
                    if (!m_bDoingFreeSpins) {
                        pSample_heatS_green.Play();
                        this.currentPaylineShown = 0;
                        this.currentWinningLinesFound = GetWinningPaylines();
                        this.paylineTimer.StartTimer(250f);
                        this.bHasPaylineTimerStarted = false;
                    } else {
                        pSample_heatS_blue.SetVolume(100);
                        this.currentPaylineShown = 0;
                        this.currentWinningLinesFound = GetWinningPaylines();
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
            // The free-spin award (id 0) has no setup here; UpdateFreeSpinsTriggeredState drives
            // it.
            if (this.GetCurrentBonusID() == 0)
            {
                return;
            }
            else
            {
                // Tally: the box and total fade in over 250 ms and out from 3000 ms, while the
                // tally sound plays and free-spin music stops.
                if (this.GetCurrentBonusID() == 2)
                {
                    this.pSprite_TallyBox.QueueFade(fTime, 0f, 1f, 250f);
                    this.pSprite_TallyBox.QueueFade(fTime + 3000f, 1f, 0f, 250f);
                    long totalWin = this.m_i64FreeSpinWinAmount + this.iFreeSpinWinOffset;
                    // Integer division drops the remainder, so a total of 12345 shows as $123.
                    this.pSprite_TextTally.SetText("$" + (totalWin / 100).ToString());
                    this.pSprite_TextTally.QueueFade(fTime, 0f, 1f, 250f);
                    this.pSprite_TextTally.QueueFade(fTime + 3000f, 1f, 0f, 250f);
                    this.pSprite_DummySprite.QueuePlaySound(fTime, this.pSample_KissBonusTally, false);
                    this.StopFreeSpinMusic();
                    // 3250 ms covers the 3000 ms hold plus the 250 ms fade-out; UpdateBonus waits
                    // for it before CheckPayoutStatus.
                    this.pSprite_DummySprite.QueueDummyAction(fTime, 3250f);
                }
                else
                {
                    // Retrigger: shows the panel and the spin count for 2000 ms, adds
                    // GetKissFreeSpinsWon() spins at once, and sets a 2000 ms dummy timer for
                    // UpdateBonus.
                    if (this.GetCurrentBonusID() == 3)
                    {
                        this.pSprite_MoreFreeSpins.QueueFade(fTime, 0f, 1f, 250f);
                        this.pSprite_MoreFreeSpins.QueueFade(fTime + 2000f, 1f, 0f, 250f);
                        this.pSprite_TextMoreFSAwarded.SetText(GetKissFreeSpinsWon().ToString());
                        this.pSprite_TextMoreFSAwarded.SetMidPosition(0.5f, 0.35f);
                        this.pSprite_TextMoreFSAwarded.QueueFade(fTime, 0f, 1f, 250f);
                        this.pSprite_TextMoreFSAwarded.QueueFade(fTime + 2000f, 1f, 0f, 250f);
                        this.AdjustNumberOfFreeSpins(GetKissFreeSpinsWon(), true);
                        this.pSprite_DummySprite.QueueDummyAction(fTime, 2000f);
                    }
                    else
                    {
                        if (this.GetCurrentBonusID() == 98)
                        {
                            // Bonus 98 starts at COLSP_KISS_Initial_State; UpdateBonus carries out
                            // the transfer.
                            this.m_eSubGameState = ColKiss_Bonus_States.COLSP_KISS_Initial_State;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Advances the current bonus once per update. Id 97 steps the payline reveal, ids 2 and 3
        /// wait on pSprite_DummySprite, and id 98 runs its three-step transfer gated by
        /// pSpriteDummyTransfer. Each id ends by calling CheckPayoutStatus.
        /// </summary>
        public override void UpdateBonus()
        {
            float fTime = (float)PhantomUtil.PhantomGetTimeMS();
            // After the first 250 ms, one more payline is counted every 50 ms until all of
            // currentWinningLinesFound are reached. For example, 10 lines reach the hold after 250
            // + 10·50 = 750 ms. A single 500 ms hold with the loops silenced follows, then the
            // lines clear and payout resumes.
            if (this.GetCurrentBonusID() == 97)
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
                    else
                    {
                        if (!this.bHasPaylineTimerStarted)
                        {
                            this.bHasPaylineTimerStarted = true;
                            this.paylineTimer.StartTimer(500f);
                            this.pSample_heatS_green.Stop();
                            this.pSample_heatS_blue.SetVolume(0);
                        }
                        else
                        {
                            this.ClearWinningLines();
                            this.CheckPayoutStatus();
                        }
                    }
                }
            }
            // Keeps timers, transfer sprites and the payout music timer ticking through every
            // bonus.
            this.UpdateGameOverlayLayer();
            if (this.GetCurrentBonusID() == 0)
            {
                return;
            }
            else
            {
                if (this.GetCurrentBonusID() == 2)
                {
                    if (this.pSprite_DummySprite.ActionsComplete())
                    {
                        this.CheckPayoutStatus();
                    }
                }
                else
                {
                    if (this.GetCurrentBonusID() == 3)
                    {
                        if (this.pSprite_DummySprite.ActionsComplete())
                        {
                            this.CheckPayoutStatus();
                        }
                    }
                    else
                    {
                        // Each step waits for pSpriteDummyTransfer's queued action to finish
                        // before moving on.
                        if (this.GetCurrentBonusID() == 98)
                        {
                            if (this.pSpriteDummyTransfer.ActionsComplete())
                            {
                                if (this.m_eSubGameState == ColKiss_Bonus_States.COLSP_KISS_Initial_State)
                                {
                                    for (int reel = 0; reel < 5; reel++)
                                    {
                                        // Each marked main reel's colossal partner (reel + 5)
                                        // plays its transfer animation for 2625 ms and fades out
                                        // over the last 50 ms.
                                        if (this.bReelFullWild[reel])
                                        {
                                            this.pWildTransferSprites[reel + 5].SetFadeLevel(1f);
                                            this.pWildTransferSprites[reel + 5].QueueStartAnimation((float)fTime);
                                            float duration = 2625f;
                                            this.pWildTransferSprites[reel + 5].QueueStopAnimation((float)fTime + duration);
                                            this.pWildTransferSprites[reel + 5].QueueFade(fTime + duration - 50, 1f, 0f, 50f);
                                        }
                                    }
                                    this.pSample_WILD.Play();
                                    this.m_eSubGameState = ColKiss_Bonus_States.COLSP_KISS_TransferWaitForFire;
                                    // 1312.5 ms is half of the 2625 ms animation, so the colossal
                                    // symbols are swapped for wilds midway, and a second 1312.5 ms
                                    // wait lets the animation end before payout checking.
                                    this.pSpriteDummyTransfer.QueueDummyAction((float)fTime, 1312.5f);
                                }
                                else
                                {
                                    if (this.m_eSubGameState == ColKiss_Bonus_States.COLSP_KISS_TransferWaitForFire)
                                    {
                                        for (int reel = 0; reel < 5; reel++)
                                        {
                                            if (this.bReelFullWild[reel])
                                            {
                                                // Rows 0 through the colossal row count, inclusive,
                                                // become the colossal wild on that reel.
                                                for (int row = 0; row < SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType) + 1; row++)
                                                {
                                                    this.slotReels[reel + 5].SetSymbolType(row, this.GetColossalWildSymbol());
                                                }
                                            }
                                        }
                                        this.pSpriteDummyTransfer.QueueDummyAction((float)fTime, 1312.5f);
                                        this.m_eSubGameState = ColKiss_Bonus_States.COLSP_KISS_TransferAnimComplete;
                                    }
                                    else
                                    {
                                        if (this.m_eSubGameState == ColKiss_Bonus_States.COLSP_KISS_TransferAnimComplete)
                                        {
                                            // Resets the sub-state to COLSP_Initial and lets
                                            // payout continue with the wilds in place.
                                            this.m_eSubGameState = ColKiss_Bonus_States.COLSP_Initial;
                                            this.CheckPayoutStatus();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the reel plate by game state. During the trigger, the base plate is drawn and
        /// the free-spin plate is drawn over it once the reels have switched. While leaving free
        /// spins, the free-spin plate fades out over the base plate. Otherwise the mode's plate is
        /// drawn, with the base plate as fallback during free spins.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            if (SlotGame.CONFIG_drawCaseTexture)
            {
                this.slotCaseDrawable.DrawMid(0.5f, 0.5f);
            }
            RenderTransform transformFade = new RenderTransform();
            transformFade.xScale = reelPlateXScale;
            transformFade.yScale = reelPlateYScale;
            RenderTransform transformFade2 = new RenderTransform();
            transformFade2.xScale = reelPlateXScale;
            transformFade2.yScale = reelPlateYScale;
            if (this.m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                transformFade.color.a = 1f;
                if (this.reelPlateDrawable != null)
                {
                    this.reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + reelPlateYOffset, transformFade2);
                }
                // These are the three sub-states after COLSP_TransitionReels has switched the
                // reels to free spins.
                if (this.m_eSubGameState == ColossalKissSlotGame.ColKiss_Bonus_States.COLSP_LastHalfTransitionAnimation || this.m_eSubGameState == ColossalKissSlotGame.ColKiss_Bonus_States.COLSP_WaitForClickToStartFreeSpins || this.m_eSubGameState == ColossalKissSlotGame.ColKiss_Bonus_States.COLSP_END_Transition)
                {
                    if (this.freeSpinReelPlateDrawable != null)
                    {
                        this.freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + reelPlateYOffset, transformFade2);
                    }
                }
            }
            else
            {
                if (this.m_eGameState == GameStates.TRANSITION_OUT_OF_FREE_SPINS)
                {
                    // Alpha is 1 minus GetLastStateUpdateTimeMS() / 2000, with the quotient capped
                    // at 1. For example, 500 gives 0.75 and 2000 or more gives 0.
                    transformFade.color.a = 1f - UnityEngine.Mathf.Min(UnityEngine.Mathf.Max(new float[] {this.GetLastStateUpdateTimeMS() / 2000f}), 1f);
                    if (this.reelPlateDrawable != null)
                    {
                        this.reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + reelPlateYOffset, transformFade2);
                    }
                    if (this.freeSpinReelPlateDrawable != null)
                    {
                        this.freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + reelPlateYOffset, transformFade);
                    }
                }
                else
                {
                    if (this.m_bDoingFreeSpins)
                    {
                        if (this.freeSpinReelPlateDrawable != null)
                        {
                            this.freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + reelPlateYOffset, transformFade2);
                        }
                        else
                        {
                            if (this.reelPlateDrawable != null)
                            {
                                this.reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + reelPlateYOffset, transformFade2);
                            }
                        }
                    }
                    else
                    {
                        if (this.reelPlateDrawable != null)
                        {
                            this.reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).x + reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(this.m_eSlotType).y + reelPlateYOffset, transformFade2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After the base overlay, draws the transfer sprites for all ten reels. It then updates
        /// and draws each reel's bonus sprites inside that reel group's clip rectangle.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();
            for (int i = 0; i < COLOSSAL_KISS_SYMBOL_GUITAR; i++)
            {
                this.pWildTransferSprites[i].Draw();
            }
            for (int i = 0; i < this.m_iTotalNumberOfReels; i++)
            {
                // Main reels clip to the main reel window and colossal reels to the colossal
                // window, so bonus effects do not spill across.
                if (i < 5)
                {
                    DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(this.m_eSlotType));
                }
                else
                {
                    DrawUtils.SetClipRect(SlotUtilityFunctions.GetColossalSlotReelsClipRect(this.m_eSlotType));
                }
                this.pBonusLandingSprites[i].Update();
                this.pBonusLandingSpritesBot[i].Update();
                this.pBonusAnimatingSprites[i].Update();
                this.pBonusAnimatingSpritesBot[i].Update();
                // Landing bursts hide themselves once their actions finish. The looping animations
                // are drawn first so the bursts sit on top.
                if (this.pBonusLandingSprites[i].ActionsComplete())
                {
                    this.pBonusLandingSprites[i].SetFadeLevel(0f);
                }
                if (this.pBonusLandingSpritesBot[i].ActionsComplete())
                {
                    this.pBonusLandingSpritesBot[i].SetFadeLevel(0f);
                }
                this.pBonusAnimatingSprites[i].Draw();
                this.pBonusAnimatingSpritesBot[i].Draw();
                this.pBonusLandingSprites[i].Draw();
                this.pBonusLandingSpritesBot[i].Draw();
                DrawUtils.UnSetClipRect();
            }
        }

        /// <summary>
        /// Pays lines and scatters as asked, then picks the big-win tier from the total win against
        /// the total bet and queues its effects. Without a big win, a five-symbol payline can route
        /// to the five-of-a-kind animation instead of an immediate countup. Insta spins skip all of
        /// this and count up at once.
        /// </summary>
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
        {
            float fTime = (float)PhantomUtil.PhantomGetTimeMS();
            this.m_bPaidOutThisSpin = true;
            this.m_bDoingSkillStop = false;
            // With anti-cheat enabled, the current bet per line is compared with its tracked value
            // and the result is recorded in analytics.
            if (SlotGame.CONFIG_AntiCheatEnabled)
            {
                this.valueTracker.DoComparisonOnValue(this.betPerLineTrackerHandle, this.m_iBetPerLine);
                this.slotAnalytics.RecordIsSpinClean(this.betPerLineTrackerHandle.GetIsSecure());
            }
            if (bDoPaylinePayouts)
            {
                this.DoPaylinePayouts();
            }
            if (bDoScatterPayouts)
            {
                this.SetScatterPayout();
            }
            bool isNotMaxBetBigWin = false;
            if (!bInstaSpinsEnabled)
            {
                // Tiers by win against total bet: at least 250 times gives 3, 100 times gives 2,
                // 25 times gives 1. For example, a 200 bet winning 20000 is exactly 100 times, so
                // tier 2.
                if (this.GetTotalWinAmount() >= 250 * (long)this.GetTotalBetAmount())
                {
                    this.howBigWin = 3;
                    this.bShowingBigWin = true;
                    this.bigWinTimer = fTime;
                    this.bigWinSoundDone = false;
                    // The nova spray runs for the first 2000 ms; the fireworks (top tier only),
                    // lights and fire fade in as it stops.
                    this.pSpriteFireworks.QueueStartAnimation(fTime + 2000f);
                    this.pSpriteFireworks.QueueFade(fTime + 2000f, 0f, 1f, 50f);
                    this.pSpriteBigWinLights.QueueStartAnimation(fTime + 2000f);
                    this.pSpriteBigWinLights.QueueFade(fTime + 2000f, 0f, 1f, 50f);
                    this.pSpriteBigWinFire.QueueStartAnimation(fTime + 2000f);
                    this.pSpriteBigWinFire.QueueFade(fTime + 2000f, 0f, 1f, 50f);
                    this.pSpriteNovaSpray.QueueStartAnimation((float)fTime);
                    this.pSpriteNovaSpray.QueueStopAnimation(fTime + 2000f);
                    this.bigWinText.SetAnchorPosition(0.50039065f, 0.40777776f);
                }
                else
                {
                    if (this.GetTotalWinAmount() >= 100 * (long)this.GetTotalBetAmount())
                    {
                        this.pSpriteBigWinLights.QueueStartAnimation(fTime + 2000f);
                        this.pSpriteBigWinLights.QueueFade(fTime + 2000f, 0f, 1f, 50f);
                        this.pSpriteBigWinFire.QueueStartAnimation(fTime + 2000f);
                        this.pSpriteBigWinFire.QueueFade(fTime + 2000f, 0f, 1f, 50f);
                        this.howBigWin = 2;
                        this.bShowingBigWin = true;
                        this.bigWinTimer = fTime;
                        this.bigWinSoundDone = false;
                        this.pSpriteNovaSpray.QueueStartAnimation((float)fTime);
                        this.pSpriteNovaSpray.QueueStopAnimation(fTime + 2000f);
                        this.bigWinText.SetAnchorPosition(0.50039065f, 0.40877777f);
                    }
                    else
                    {
                        if (this.GetTotalWinAmount() >= 25 * (long)this.GetTotalBetAmount())
                        {
                            this.pSpriteBigWinLights.QueueStartAnimation(fTime + 2000f);
                            this.pSpriteBigWinLights.QueueFade(fTime + 2000f, 0f, 1f, 50f);
                            this.pSpriteBigWinFire.QueueStartAnimation(fTime + 2000f);
                            this.pSpriteBigWinFire.QueueFade(fTime + 2000f, 0f, 1f, 50f);
                            this.howBigWin = 1;
                            this.bShowingBigWin = true;
                            this.bigWinTimer = fTime;
                            this.bigWinSoundDone = false;
                            this.pSpriteNovaSpray.QueueStartAnimation((float)fTime);
                            this.pSpriteNovaSpray.QueueStopAnimation(fTime + 2000f);
                            this.bigWinText.SetAnchorPosition(0.50039065f, 0.41877776f);
                        }
                        else
                        {
                            this.howBigWin = -1;
                            this.bShowingBigWin = false;
                            this.bigWinSoundDone = true;
                            // Without a big win, the first normal payline with five symbols asks
                            // NeedToShowFiveOfAKind whether to show the five-of-a-kind animation.
                            for (int line = 0; line < this.currentWinningLines.Size(); line++)
                            {
                                if (this.currentWinningLines[line].winningLineType == WinningLineTypes.NORMAL_PAYLINE && this.currentWinningLines[line].winningSymbolCount == 5)
                                {
                                    isNotMaxBetBigWin = this.NeedToShowFiveOfAKind();
                                    break;
                                }
                            }
                        }
                    }
                }
                // Broadcasts the first winning line whenever anything won or any line exists.
                if (this.GetTotalWinAmount() > 0 || this.currentWinningLines.Size() > 0)
                {
                    this.m_iCurrentWinningLineIndex = 0;
                    SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.currentWinningLines, this.m_iCurrentWinningLineIndex, false));
                }
                if (!isNotMaxBetBigWin)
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
                this.StartCountup();
            }
        }

        /// <summary>
        /// Draws the frame's top overlays. The base anticipation animation comes first, then the
        /// five-of-a-kind sprite and, during a big win, the tier's banner, nova spray, plate, win
        /// text and fireworks. Next come the reel-specific anticipation and finally the bonus
        /// panels and their texts.
        /// </summary>
        public override void RenderGameOverlay()
        {
            if (this.bDoingAnticipation)
            {
                this.anticipationAnimatingTileMap.Update();
                this.anticipationAnimatingTileMap.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(this.anticipationReel, 2, this.m_eSlotType));
            }
            this.fiveOfAKindSprite.Draw();
            if (this.bShowingBigWin)
            {
                // The win amount is formatted for the current denomination and the cash or credits
                // setting.
                string pWinText = PhantomSlotUtil.GetCreditsString(this.m_iWinAmount, this.m_eCurrentDenomination, this.m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
                // Tier 3 draws info texture 5, tier 2 texture 4 and tier 1 texture 2, and the
                // plate and banner pair below follow the same tiers.
                if (this.howBigWin == 3)
                {
                    this.m_pInfoTextures[5].DrawMid(0.34179688f, 0.14322917f);
                }
                else
                {
                    if (this.howBigWin == 2)
                    {
                        this.m_pInfoTextures[4].DrawMid(0.34179688f, 0.14322917f);
                    }
                    else
                    {
                        this.m_pInfoTextures[2].DrawMid(0.34179688f, 0.14322917f);
                    }
                }
                this.pSpriteNovaSpray.Update();
                this.pSpriteNovaSpray.SetPosition(0.34960938f, 0.14322917f);
                this.pSpriteNovaSpray.Draw();
                if (this.howBigWin == 3)
                {
                    this.pTextureMegaWin_Plate.Draw(0.2397461f, 0.1171875f);
                    this.pTextureMegaWin.Draw(0.2866211f, 0.5126953f);
                }
                else
                {
                    if (this.howBigWin == 2)
                    {
                        this.pTextureSuperWin_Plate.Draw(0.24438477f, 0.19042969f);
                        this.pTextureSuperWin.Draw(0.27978516f, 0.5126953f);
                    }
                    else
                    {
                        this.pTextureBigWin_Plate.Draw(0.25585938f, 0.2861328f);
                        this.pTextureBigWin.Draw(0.3779297f, 0.5126953f);
                    }
                }
                this.bigWinText.SetText(pWinText);
                this.bigWinText.DrawWithinWidth(0.35f);
                if (this.howBigWin == 3)
                {
                    this.pSpriteFireworks.Update();
                    this.pSpriteFireworks.Draw();
                }
                // bigWinSoundDone becomes true 7000 ms after the big win started.
                if (!this.bigWinSoundDone)
                {
                    if (PhantomUtil.PhantomGetTimeMS() - this.bigWinTimer >= 7000f)
                    {
                        this.bigWinSoundDone = true;
                    }
                }
            }
            this.playButtonParticleSprite.Update();
            this.playButtonParticleSprite.Draw();
            this.pSprite_DummySprite.Update();
            this.pSpriteDummyTransfer.Update();
            this.pSprite_DarkOverlay.Update();
            this.pSprite_DarkOverlay.Draw();
            // Main-reel anticipation draws at the row-2 midpoint moved down half a symbol;
            // colossal anticipation draws at the row-6 midpoint moved down half a colossal symbol.
            if (this.bDoingAnticipation & this.anticipationReel < 5)
            {
                PhantomPoint midpos = new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(this.anticipationReel, 2, this.m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(this.anticipationReel, 2, this.m_eSlotType).y);
                midpos.y += SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f;
                this.anticipationMainReelAnimatingTileMap.Update();
                this.anticipationMainReelAnimatingTileMap.DrawMid(midpos);
            }
            else
            {
                if (this.bDoingAnticipation)
                {
                    PhantomPoint midpos = new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(this.anticipationReel, 6, this.m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(this.anticipationReel, 6, this.m_eSlotType).y);
                    midpos.y += SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f;
                    this.anticipationColossalAnimatingTileMap.Update();
                    this.anticipationColossalAnimatingTileMap.DrawMid(midpos);
                }
            }
            // Drawn in this order: retrigger panel, tally box, retrigger count, touch button,
            // transition composition, award panel, tally text and award count. The award panel and
            // texts therefore appear above the composition.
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
            return String.Empty;
        }

        /// <summary>
        /// Maps bonusSymbolsLanded to spins and multiplierForFS: three gives 8 and ×2, four gives
        /// 12 and ×5, and five or more give 20 and ×20 and broadcast a special event. Fewer than
        /// three return 8 and leave the multiplier unchanged.
        /// </summary>
        protected int GetKissFreeSpinsWon()
        {
            int freeSpin = 8;
            int bonusSymbolCount = this.bonusSymbolsLanded;
            if (bonusSymbolCount >= 5)
            {
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
                freeSpin = 20;
                this.multiplierForFS = 20;
            }
            else
            {
                if (bonusSymbolCount == 4)
                {
                    freeSpin = 12;
                    this.multiplierForFS = 5;
                }
                else
                {
                    if (bonusSymbolCount == 3)
                    {
                        freeSpin = 8;
                        this.multiplierForFS = 2;
                    }
                }
            }
            return freeSpin;
        }

        /// <summary>
        /// Plays escalating trigger sounds as bonus halves land. The counter is raised first;
        /// values 3 to 6 play array entry counter − 1. Values 1 and 2 are undone and play entry old
        /// value only if the reel still has enough reels after it. Reels 0–1 allow 6, 2–3 allow 5,
        /// 4 allows 4, 5–6 allow 3, 7–8 allow 2 and 9 allows 1. For example, a first half on reel 9
        /// needs 3, gets 1, and stays silent.
        /// </summary>
        private void CheckAndPlayBonusLandingSound(int reel)
        {
            int maxValForSingleSide = 6;
            int numGroupsForThisSide = 0;
            if (reel < 5)
            {
                numGroupsForThisSide = maxValForSingleSide - reel / 2;
            }
            else
            {
                numGroupsForThisSide = maxValForSingleSide/2 - (reel - 5) / 2;
            }
            int bonusSymbolsNeeded = 3;
            bonusSymbolsNeeded -= this.m_nBonusTriggerSoundsPlayed;
            this.m_nBonusTriggerSoundsPlayed += 1;
            // A seventh call raises the counter to 7, falls to the last branch, drops back to 6
            // and plays nothing because the counter is not below 6.
            if (this.m_nBonusTriggerSoundsPlayed == 6)
            {
                this.pSample_BonusTrigArray[5].Play();
            }
            else
            {
                if (this.m_nBonusTriggerSoundsPlayed == 5)
                {
                    this.pSample_BonusTrigArray[4].Play();
                }
                else
                {
                    if (this.m_nBonusTriggerSoundsPlayed == 4)
                    {
                        this.pSample_BonusTrigArray[3].Play();
                    }
                    else
                    {
                        if (this.m_nBonusTriggerSoundsPlayed == 3)
                        {
                            this.pSample_BonusTrigArray[2].Play();
                        }
                        else
                        {
                            this.m_nBonusTriggerSoundsPlayed -= 1;
                            if (numGroupsForThisSide >= bonusSymbolsNeeded && this.m_nBonusTriggerSoundsPlayed < 6) {
                                this.pSample_BonusTrigArray[this.m_nBonusTriggerSoundsPlayed].Play();
                                this.m_nBonusTriggerSoundsPlayed += 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Waits until no reel is spinning; bIsNotTransferringWilds is set when any reel still
        /// spins. While a wild transfer is activated, it also waits for all ten transfer sprites to
        /// finish. It then replaces each clump symbol with the math model's reveal symbol,
        /// broadcasts spin end, stops storyboard music and moves to payouts.
        /// </summary>
        public override void UpdateSpinningReelsState()
        {
            int i;
            bool bIsNotTransferringWilds = false;
            for (i = 0; i < this.m_iTotalNumberOfReels; i++)
            {
                if (this.slotReels[i].IsSpinning())
                {
                    bIsNotTransferringWilds = true;
                }
            }
            // A bang-up loop left above half volume is turned down to 1 as the reels stop.
            if (this.payoutMusic.HasLoop() && this.payoutMusic.GetVolume() > 50)
            {
                this.payoutMusic.SetVolume(1);
            }
            if (!bIsNotTransferringWilds)
            {
                bool bIsTransfer_A = true;
                if (!this.usesShrinkingWilds)
                {
                    if (this.bWildTransferActivated)
                    {
                        for (i = 0; i < 5; i++)
                        {
                            if (!this.pWildTransferSprites[i].ActionsComplete() || !this.pWildTransferSprites[i + 5].ActionsComplete())
                            {
                                bIsTransfer_A = false;
                            }
                        }
                    }
                }
                if (!bIsTransfer_A)
                {
                    return;
                }
                else
                {
                    for (int reel = 0; reel < this.m_iTotalNumberOfReels; reel++)
                    {
                        int bottomRow = SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType);
                        if (reel >= 5)
                        {
                            bottomRow = SlotUtilityFunctions.GetColossalSlotRowCount(this.m_eSlotType);
                        }
                        // Rows 0 through the row count, inclusive, are checked; symbols with no
                        // clump offset (-1) are written back unchanged.
                        for (int row = 0; row <= bottomRow; row++)
                        {
                            int symbol = this.slotReels[reel].slotSymbolTypes[row];
                            int clumpSymbolIndex = this.mathModel.GetClumpSymbolOffset(this.slotReels[reel].slotSymbolTypes[row]); 
                            if (clumpSymbolIndex > -1)
                            {
                                symbol = this.mathModel.GetSymbolToRevealOnReel(clumpSymbolIndex, this.m_bDoingFreeSpins, reel < 5, reel);
                            }
                            this.slotReels[reel].SetSymbolType(row, symbol);
                        }
                    }
                    SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());
                    this.StopStoryboardMusic();
                    this.m_eGameState = GameStates.SHOWING_PAYOUTS;
                    this.ClearWinningLines();
                    this.CheckPayoutStatus();
                }
            }
        }

        /// <summary>
        /// Randomises a reel's spin-sample duration in milliseconds. A roll from 0–99 gives 125
        /// below 60, a random 125 to 200 from 60 to 89, and 200 from 90 up. A slowing reel adds
        /// 1500 and reel 0 adds 1000, so a roll of 30 on a slowing reel 0 gives 2625. A colossal
        /// reel with a running transfer sprite always gets 0.
        /// </summary>
        public override float GetNorvaTixDuration(int reel)
        {
            float fSpinDuration = 0f;
            int randomNumber = UnityEngine.Random.Range(0, 100);
            if (randomNumber < 60)
            {
                fSpinDuration = 125f;
            }
            else
            {
                if (randomNumber < 90)
                {
                    fSpinDuration = UnityEngine.Random.Range(125, 201);
                }
                else
                {
                    fSpinDuration = 200f;
                }
            }
            if (this.slotReels[reel].bDoingReelSlowDown)
            {
                fSpinDuration += 1500f;
            }
            if (reel == 0)
            {
                fSpinDuration += 1000f;
            }
            if (reel > 4 && (!this.pWildTransferSprites[reel].ActionsComplete()))
            {
                fSpinDuration = 0f;
            }
            return fSpinDuration;
        }

        /// <summary>
        /// Runs once per reel landing. It resets big-win state on reel 0, detects and animates a
        /// bonus half on the landed reel, triggers anticipation, and on reel 4 starts wild
        /// transfers for the main reels. The first landing of a spin also hides the previous bonus
        /// animations.
        /// </summary>
        public override void HandleReelLandedEvent(int reel, int row)
        {
            base.HandleReelLandedEvent((int)reel, (int)row);
            if (reel == 0)
            {
                this.bAllReelsLanded = false;
                this.bShowingBigWin = false;
                this.howBigWin = -1;
                this.bigWinSoundDone = true;
                for (int i = 0; i < COLOSSAL_KISS_SYMBOL_GUITAR; i++)
                {
                    this.pBonusAnimatingSprites[i].SetFadeLevel(0f);
                    this.pBonusAnimatingSpritesBot[i].SetFadeLevel(0f);
                }
            }
            if (reel == 9)
            {
                this.bAllReelsLanded = true;
            }
            this.numReelsLanded = reel;
            bool bMaybeDoBonusSound = false;
            // Bonus detection runs on every reel except two: reel 7 requires at least one earlier
            // bonus half, and reel 9 at least two. Without them, a half landing there is neither
            // counted nor animated.
            if (this.bonusSymbolsLanded >= 1 || reel != 7)
            {
                if (this.bonusSymbolsLanded >= 2 || reel != 9)
                {
                    bool bHaveRecentlyPlayedSoundForThisSide = false;
                    // A top half at row r puts the upper sprite at the symbol's midpoint + 0.002
                    // and the lower one a full symbol height below it, so the pair spans the
                    // two-row bonus symbol. Colossal reels use the colossal symbol height.
                    if (this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, GetBonusSymbolTop(), false) > 0 || this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, GetColossalBonusSymbolTop(), false) > 0)
                    {
                        int rowForSym;
                        PhantomPoint midPos;
                        if (reel < 5)
                        {
                            rowForSym = this.GetSymbolRowOnReel(reel, GetBonusSymbolTop());
                            midPos = new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(reel, rowForSym, this.m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel, rowForSym, this.m_eSlotType).y);
                            midPos.y = midPos.y + SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f;
                            this.pBonusLandingSprites[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y - SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                            this.pBonusLandingSpritesBot[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y + SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                            this.pBonusLandingSprites[reel].SetFadeLevel(1f);
                            this.pBonusLandingSpritesBot[reel].SetFadeLevel(1f);
                            this.pBonusLandingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                            this.pBonusLandingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                            this.pBonusAnimatingSprites[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y - SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                            this.pBonusAnimatingSpritesBot[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y + SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                            this.pBonusAnimatingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                            this.pBonusAnimatingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                            // In the base game the reel is marked for the trigger animation and
                            // its sprite positions are saved for the return from free spins;
                            // during free spins only the free-spin flags are set.
                            if (!this.m_bDoingFreeSpins)
                            {
                                this.bScatterFoundMain[reel] = true;
                                this.bAnimatingThisReelBonus[reel] = true;
                                this.rAnimatingSpritesLoc[reel] = new PhantomPoint(midPos.x, midPos.y - SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
                                this.rAnimatingSpritesLocBot[reel] = new PhantomPoint(midPos.x, midPos.y + SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
                            }
                            else
                            {
                                this.bAnimatingThisFSReelBonus[reel] = true;
                                this.bScatterFoundFS[reel] = true;
                            }
                        }
                        else
                        {
                            rowForSym = this.GetSymbolRowOnReel(reel, GetColossalBonusSymbolTop());
                            midPos = new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(reel, rowForSym, this.m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel, rowForSym, this.m_eSlotType).y);
                            midPos.y = midPos.y + SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f;
                            this.pBonusLandingSprites[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y - SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                            this.pBonusLandingSpritesBot[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y + SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                            this.pBonusLandingSprites[reel].SetFadeLevel(1f);
                            this.pBonusLandingSpritesBot[reel].SetFadeLevel(1f);
                            this.pBonusLandingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                            this.pBonusLandingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                            this.pBonusAnimatingSprites[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y - SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                            this.pBonusAnimatingSpritesBot[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y + SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                            this.pBonusAnimatingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                            this.pBonusAnimatingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                            if (!this.m_bDoingFreeSpins)
                            {
                                this.bScatterFoundMain[reel] = true;
                                this.bAnimatingThisReelBonus[reel] = true;
                                this.rAnimatingSpritesLoc[reel] = new PhantomPoint(midPos.x, midPos.y - SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
                                this.rAnimatingSpritesLocBot[reel] = new PhantomPoint(midPos.x, midPos.y + SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
                            }
                            else
                            {
                                this.bScatterFoundFS[reel] = true;
                                this.bAnimatingThisFSReelBonus[reel] = true;
                            }
                        }
                        // The top-half and bottom-half branches exclude each other, so each
                        // landing adds at most one.
                        this.bonusSymbolsLanded++;
                        if (!bHaveRecentlyPlayedSoundForThisSide)
                        {
                            this.CheckAndPlayBonusLandingSound(reel);
                        }
                    }
                    else
                    {
                        // A bottom half at row r puts the upper sprite a full symbol height above
                        // its midpoint and the lower one at the midpoint + 0.002, mirroring the
                        // top-half case.
                        if (this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, GetBonusSymbolBottom(), false) > 0 || this.GetNumberOfSymbolsOnReelIgnoringOverlays(reel, GetColossalBonusSymbolBottom(), false) > 0)
                        {
                            int rowForSym;
                            PhantomPoint midPos;
                            if (reel < 5)
                            {
                                rowForSym = this.GetSymbolRowOnReel(reel, GetBonusSymbolBottom());
                                midPos = new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(reel, rowForSym, this.m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel, rowForSym, this.m_eSlotType).y);
                                midPos.y = midPos.y - SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f;
                                this.pBonusLandingSprites[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y - SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                                this.pBonusLandingSpritesBot[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y + SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                                this.pBonusLandingSprites[reel].SetFadeLevel(1f);
                                this.pBonusLandingSpritesBot[reel].SetFadeLevel(1f);
                                this.pBonusLandingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                                this.pBonusLandingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                                this.pBonusAnimatingSprites[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y - SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                                this.pBonusAnimatingSpritesBot[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y + SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                                this.pBonusAnimatingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                                this.pBonusAnimatingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                                if (!this.m_bDoingFreeSpins)
                                {
                                    this.bScatterFoundMain[reel] = true;
                                    this.bAnimatingThisReelBonus[reel] = true;
                                    this.rAnimatingSpritesLoc[reel] = new PhantomPoint(midPos.x, midPos.y - SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
                                    this.rAnimatingSpritesLocBot[reel] = new PhantomPoint(midPos.x, midPos.y + SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
                                }
                                else
                                {
                                    this.bScatterFoundFS[reel] = true;
                                    this.bAnimatingThisFSReelBonus[reel] = true;
                                }
                            }
                            else
                            {
                                rowForSym = this.GetSymbolRowOnReel(reel, GetColossalBonusSymbolBottom());
                                midPos = new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(reel, rowForSym, this.m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel, rowForSym, this.m_eSlotType).y);
                                midPos.y = midPos.y - SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f;
                                this.pBonusLandingSprites[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y - SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                                this.pBonusLandingSpritesBot[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y + SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                                this.pBonusLandingSprites[reel].SetFadeLevel(1f);
                                this.pBonusLandingSpritesBot[reel].SetFadeLevel(1f);
                                this.pBonusLandingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                                this.pBonusLandingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                                this.pBonusAnimatingSprites[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y - SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                                this.pBonusAnimatingSpritesBot[reel].SetMidPosition(new PhantomPoint(midPos.x, midPos.y + SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f));
                                this.pBonusAnimatingSprites[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                                this.pBonusAnimatingSpritesBot[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                                if (!this.m_bDoingFreeSpins)
                                {
                                    this.bScatterFoundMain[reel] = true;
                                    this.bAnimatingThisReelBonus[reel] = true;
                                    this.rAnimatingSpritesLoc[reel] = new PhantomPoint(midPos.x, midPos.y - SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
                                    this.rAnimatingSpritesLocBot[reel] = new PhantomPoint(midPos.x, midPos.y + SlotUtilityFunctions.GetColossalSymbolHeight(this.m_eSlotType) / 2f + 0.002f);
                                }
                                else
                                {
                                    this.bScatterFoundFS[reel] = true;
                                    this.bAnimatingThisFSReelBonus[reel] = true;
                                }
                            }
                            this.bonusSymbolsLanded++;
                            if (!bHaveRecentlyPlayedSoundForThisSide)
                            {
                                this.CheckAndPlayBonusLandingSound(reel);
                                bHaveRecentlyPlayedSoundForThisSide = true;
                            }
                        }
                    }
                    // With two or more halves already counted, a landing on reel 3, 4, 6 or 8
                    // starts anticipation on the next reel: 4, 5, 7 or 9.
                    if (this.bonusSymbolsLanded >= 2)
                    {
                        if (reel == 3 || reel == 4 || reel == 6 || reel == 8)
                        {
                            if (reel > 3)
                            {
                                bMaybeDoBonusSound = true;
                            }
                            else
                            {
                                bMaybeDoBonusSound = true;
                            }
                        }
                    }
                    // Three or more counted halves mark free spins as triggered, which stops
                    // InitBonus from running the payline reveal.
                    if (this.bonusSymbolsLanded >= 3)
                    {
                        this.bFreeSpinsTriggered = true;
                    }
                }
            }
            // When reel 9 lands with three or more halves, the base game plays the trigger bell
            // unless insta spins are on.
            if (this.bonusSymbolsLanded >= 3)
            {
                if (reel == 9)
                {
                    if (!this.m_bDoingFreeSpins)
                    {
                        if (!bInstaSpinsEnabled)
                        {
                            this.pSample_ZBELL_03a2.Play();
                        }
                    }
                }
            }
            // When reel 4, the last main reel, lands, each main reel's wilds are counted, overlays
            // included.
            if (reel == 4 && this.usesWildTransferBonus)
            {
                float firstWildArvTime = -1f;
                for (int reelOn = 0; reelOn < 5; reelOn++)
                {
                    int actualCount = this.GetNumberOfSymbolsOnReel(reelOn, GetFSWildSymbol(), true);
                    // During free spins, one to three wilds still mark the reel and start the
                    // transfer. A 700 ms timer then makes UpdateGameOverlayLayer fill rows 1–4
                    // with wilds.
                    if (this.m_bDoingFreeSpins && actualCount > 0 && actualCount < 4)
                    {
                        float fTime = PhantomUtil.PhantomGetTimeMS();
                        firstWildArvTime = fTime;
                        this.bReelFullWild[reelOn] = true;
                        this.BeginTransferWilds(reelOn);
                        this.psWildReelsTimer[reelOn].QueueDummyAction(fTime, 700);
                        this.bNeedToChangeSymbols[reelOn] = true;
                    }
                    else
                    {
                        // Four wilds (rows 1–4) also set bWildTransferActivated, so
                        // UpdateSpinningReelsState waits for the transfer sprites.
                        if (actualCount == 4)
                        {
                            this.bWildTransferActivated = true;
                            this.bReelFullWild[reelOn] = true;
                            this.BeginTransferWilds(reelOn);
                        }
                    }
                }
                // The explosion sound is queued once, at the time of the last main reel that
                // started a free-spin transfer.
                if (firstWildArvTime > 0)
                {
                    this.pSprite_DummySprite.QueuePlaySound(firstWildArvTime, this.pSample_SUPERWILD);
                }
            }
            if (bMaybeDoBonusSound)
            {
                this.DoReelAnticipation(reel + 1);
            }
            // The anticipation sound stops when the last reel lands.
            if (reel == 9)
            {
                if (this.anticipationSound.IsPlaying())
                {
                    this.anticipationSound.Stop();
                }
            }
        }

        /// <summary>
        /// True when any of the five main reels is marked for a wild transfer this spin.
        /// </summary>
        protected bool MainReelFoundFullWild()
        {
            return this.bReelFullWild[0] || this.bReelFullWild[1] || this.bReelFullWild[2] || this.bReelFullWild[3] || this.bReelFullWild[4];
        }

        /// <summary>
        /// Shows the reel's transfer sprite and plays its animation for 2250 ms, then fades it out
        /// over 50 ms. While it runs, GetSymbolImageIndex and GetNorvaTixDuration treat a colossal
        /// reel as transferring.
        /// </summary>
        public void BeginTransferWilds(int reelToTransfer)
        {
            var duration = 0f;
            float now = PhantomUtil.PhantomGetTimeMS();
            this.pWildTransferSprites[reelToTransfer].SetFadeLevel(1f);
            this.pWildTransferSprites[reelToTransfer].QueueStartAnimation(now);
            duration = 2250f;
            this.pWildTransferSprites[reelToTransfer].QueueStopAnimation(now + duration);
            this.pWildTransferSprites[reelToTransfer].QueueFade(now + duration, 1f, 0f, 50f);
        }

        /// <summary>
        /// Moves to the next winning line, wrapping to 0 and marking all lines shown after the last
        /// one. Symbol animation and sounds are restarted, and the winning-symbol sound plays only
        /// before the wrap.
        /// </summary>
        public override void AdvanceWinningLines()
        {
            int previousWinningLinesIndex = this.m_iCurrentWinningLineIndex;
            this.m_iCurrentWinningLineIndex++;
            if (this.m_iCurrentWinningLineIndex >= this.currentWinningLines.Size())
            {
                this.m_iCurrentWinningLineIndex = 0;
                this.m_bShownAllWinningPaylines = true;
            }
            if (this.m_iCurrentWinningLineIndex != previousWinningLinesIndex)
            {
                this.m_bChangedPaylines = true;
            }
            this.paylineRenderer.SetLastPaylineChangedTime();
            this.SetAllWinningSymbolsToAnimate();
            this.m_pSampleWinningSymbol.Stop();
            this.m_pSampleWinningWild.Stop();
            if (!this.m_bShownAllWinningPaylines)
            {
                this.PlayWinningSymbolSound();
            }
            // Scatter lines (paylineIndex -1) stay up for 1000 ms and paylines for 400 ms.
            if (this.currentWinningLines[this.m_iCurrentWinningLineIndex].paylineIndex < 0)
            {
                this.m_fPaylineCycleRate = 1000f;
            }
            else
            {
                this.m_fPaylineCycleRate = 400f;
            }
        }

        /// <summary>
        /// Does nothing with insta spins. Once per spin it starts both wild animations and marks
        /// every wild that a winning payline touches: rows 1–4 on main reels and rows 1–12 on
        /// colossal reels. Each call also animates the symbols of interest on the current line when
        /// it is a SPECIFIC_SYMBOLS line.
        /// </summary>
        public override void SetAllWinningSymbolsToAnimate()
        {
            if (bInstaSpinsEnabled)
            {
                return;
            }
            if (this.bAnimateSymbolsOncePerSpin)
            {
                this.bAnimateSymbolsOncePerSpin = false;
                this.animatingSymbols[COLOSSAL_KISS_SYMBOL_WILD].StartAnimating();
                this.animatingSymbols[COLOSSAL_KISS_SYMBOL_COLOSSAL_WILD].StartAnimating();
                for (int reel = 0; reel < 5; reel++)
                {
                    for (int row = 1; row < 5; row++)
                    {
                        if (this.GetSymbolImageIndex(reel, row) == this.GetWildSymbol() && this.DoesAWinningPaylineTouchSymbolSpot(reel, row, false))
                        {
                            this.slotReels[reel].SetSymbolToAnimate(row);
                        }
                    }
                }
                for (int reel = 5; reel < COLOSSAL_KISS_SYMBOL_GUITAR; reel++)
                {
                    for (int row = 1; row < 13; row++)
                    {
                        if (this.GetSymbolImageIndex(reel, row) == this.GetColossalWildSymbol() && this.DoesAWinningPaylineTouchSymbolSpot(reel, row, false))
                        {
                            this.slotReels[reel].SetSymbolToAnimate(row);
                        }
                    }
                }
            }
            WinningLineInfo line = this.currentWinningLines[this.m_iCurrentWinningLineIndex];
            if (line.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
            {
                for (int sym = 0; sym < line.symbolsOfInterest.Size(); sym++)
                {
                    SlotSymbolPosition slotSym = line.symbolsOfInterest[sym];
                    this.slotReels[slotSym.reel].SetSymbolToAnimate(slotSym.row);
                }
            }
        }

        public override bool DoesAWinningPaylineTouchSymbolSpot(int reel, int row, bool bCheckScatteredLines)
        {
            int l = 0;
            int k= 0;
            int p = 0;
            bool found = false;
            for (l = 0; !found && l < this.currentWinningLines.Size(); l++)
            {
                if (this.currentWinningLines[l].winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                {
                    if (reel < 5)
                    {
                        if (this.currentWinningLines[l].paylineIndex % 4 == 0)
                        {
                            for (k = 0; !found && k < this.currentWinningLines[l].winningSymbolCount; k++)
                            {
                                if (k == reel && SlotUtilityFunctions.GetPaylineShape((int)this.currentWinningLines[l].paylineIndex, this.m_eSlotType).GetRowForReel(k) == row)
                                {
                                    found = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (this.currentWinningLines[l].paylineIndex % 4 != 0)
                        {
                            for (k = 0; !found && k < this.currentWinningLines[l].winningSymbolCount; k++)
                            {
                                if ((k == (reel - 5)) && SlotUtilityFunctions.GetPaylineShape((int)this.currentWinningLines[l].paylineIndex, this.m_eSlotType).GetRowForReel(k) == row)
                                {
                                    found = true;
                                }
                            }
                        }
                    }
                    continue;
                }
                else 
                {
                    // Scatter lines are checked only on request, by matching the line's winning
                    // symbols against the displayed symbol at the cell.
                    if (bCheckScatteredLines)
                    {
                        if (this.currentWinningLines[l].winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                        {
                            for (int r = 0; !found && r < this.m_iNumberOfReels; r++)
                            {
                                for (k = 1; !found && k < (SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType) + 1); k++)
                                {
                                    for (p = 0; !found && p < this.currentWinningLines[l].GetWinningSymbolTypeCount(); p++)
                                    {
                                        if (this.currentWinningLines[l].GetWinningSymbol(p) == this.GetSymbolImageIndex(r, k) && (r == reel && k == row))
                                        {
                                            found = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Matches both wild ordinals, 16 and 47.
        /// </summary>
        public override bool SymbolIsWild(int symbolType)
        {
            return ((symbolType == this.GetWildSymbol()) || (symbolType == this.GetColossalWildSymbol()) || (symbolType == this.GetFSWildSymbol()) || (symbolType == this.GetFSColossalWildSymbol()));
        }

        /// <summary>
        /// Matches the four bonus halves: 17, 18, 48 and 49.
        /// </summary>
        public bool SymbolIsBonus(int symbolType)
        {
            return ((symbolType == this.GetBonusSymbolTop()) || (symbolType == this.GetBonusSymbolBottom()) || (symbolType == this.GetColossalBonusSymbolTop()) || (symbolType == this.GetColossalBonusSymbolBottom()));
        }

        /// <summary>
        /// Groups interchangeable symbols. A small STARCHILD counts only a different STARCHILD, so
        /// STARCHILD_A against STARCHILD_A gives false while STARCHILD_C gives true. A small
        /// SPACEMAN counts any SPACEMAN, itself included. Bonus halves count each other within the
        /// main set and within the colossal set. The colossal groups work like SPACEMAN, and every
        /// other symbol gives false.
        /// </summary>
        public override bool SymbolCountsAsSymbol(int controlSymbol, int candidateSymbol)
        {
            switch (controlSymbol)
            {
                case COLOSSAL_KISS_SYMBOL_STARCHILD_A:
                case COLOSSAL_KISS_SYMBOL_STARCHILD_B:
                case COLOSSAL_KISS_SYMBOL_STARCHILD_C:
                case COLOSSAL_KISS_SYMBOL_STARCHILD_D:
                    return candidateSymbol != controlSymbol && candidateSymbol >= COLOSSAL_KISS_SYMBOL_STARCHILD_A && candidateSymbol <= COLOSSAL_KISS_SYMBOL_STARCHILD_D;
                case COLOSSAL_KISS_SYMBOL_SPACEMAN_A:
                case COLOSSAL_KISS_SYMBOL_SPACEMAN_B:
                case COLOSSAL_KISS_SYMBOL_SPACEMAN_C:
                case COLOSSAL_KISS_SYMBOL_SPACEMAN_D:
                    return candidateSymbol >= COLOSSAL_KISS_SYMBOL_SPACEMAN_A && candidateSymbol <= COLOSSAL_KISS_SYMBOL_SPACEMAN_D;
                case COLOSSAL_KISS_SYMBOL_BONUS_TOP:
                case COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM:
                    return candidateSymbol == COLOSSAL_KISS_SYMBOL_BONUS_TOP || candidateSymbol == COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM;
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_A:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_B:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_C:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_D:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_E:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_F:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_G:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_H:
                    return candidateSymbol >= COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_A && candidateSymbol <= COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_H;
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_A:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_B:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_C:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_D:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_E:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_F:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_G:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_H:
                    return candidateSymbol >= COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_A && candidateSymbol <= COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_H;
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_TOP:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_BOTTOM:
                    return candidateSymbol == COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_TOP || candidateSymbol == COLOSSAL_KISS_SYMBOL_COLOSSAL_BONUS_BOTTOM;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Pays for any mix of the group: STARCHILD pays 25, 50 or 250 for 3, 4 or 5 symbols, and
        /// SPACEMAN pays 20, 40 or 200. Any other count or symbol breaks out to 0.
        /// </summary>
        public override int GetAnySymbolPay(int symbolType, int count)
        {
            switch (symbolType)
            {
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_A:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_B:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_C:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_D:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_E:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_F:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_G:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_STARCHILD_H:
                case COLOSSAL_KISS_SYMBOL_STARCHILD_A:
                case COLOSSAL_KISS_SYMBOL_STARCHILD_B:
                case COLOSSAL_KISS_SYMBOL_STARCHILD_C:
                case COLOSSAL_KISS_SYMBOL_STARCHILD_D:
                    {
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
                    }
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_A:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_B:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_C:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_D:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_E:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_F:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_G:
                case COLOSSAL_KISS_SYMBOL_COLOSSAL_SPACEMAN_H:
                case COLOSSAL_KISS_SYMBOL_SPACEMAN_A:
                case COLOSSAL_KISS_SYMBOL_SPACEMAN_B:
                case COLOSSAL_KISS_SYMBOL_SPACEMAN_C:
                case COLOSSAL_KISS_SYMBOL_SPACEMAN_D:
                    {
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
            }
            return 0;
        }

        /// <summary>
        /// STARCHILD_A–D rank 0 and SPACEMAN_A–D rank 1; every other symbol, colossal versions
        /// included, gives -1.
        /// </summary>
        public override int GetAnyPaySymbolRank(int payingSymbolType)
        {
            switch (payingSymbolType)
            {
                case COLOSSAL_KISS_SYMBOL_STARCHILD_A:
                case COLOSSAL_KISS_SYMBOL_STARCHILD_B:
                case COLOSSAL_KISS_SYMBOL_STARCHILD_C:
                case COLOSSAL_KISS_SYMBOL_STARCHILD_D:
                    {
                        return 0;
                    }
                case COLOSSAL_KISS_SYMBOL_SPACEMAN_A:
                case COLOSSAL_KISS_SYMBOL_SPACEMAN_B:
                case COLOSSAL_KISS_SYMBOL_SPACEMAN_C:
                case COLOSSAL_KISS_SYMBOL_SPACEMAN_D:
                    {
                        return 1;
                    }
            }
            return -1;
        }

        /// <summary>
        /// Does nothing here. UpdatePayingOutState and AwardRemainingCredits still call it during
        /// free spins.
        /// </summary>
        public override void ContinueFreeSpinMusic()
        {
        }
        
        /// <summary>
        /// Moves pending credits into the win and credit totals. Insta spins move everything at
        /// once. Otherwise the tick size follows m_fFreeSpinsMusicFadeInDelay as set by
        /// PlayPayingOutSound. When nothing is pending, it stops the counter loop and checks payout
        /// status if that was requested.
        /// </summary>
        public override void UpdatePayingOutState()
        {
            if (bInstaSpinsEnabled)
            {
                this.m_fCreditPaidOutTimer = 0f;
                this.m_iWinAmount += this.m_i64CreditsToPayout;
                this.m_iCredits += this.m_i64CreditsToPayout;
                this.m_i64CreditsToPayout = 0L;
                this.m_bShownAllWinningPaylines = true;
                this.m_fStateUpdateTimer = 0f;
            }
            // At most one tick is paid per 15 ms.
            float fTickDuration = 15f;
            if (PhantomUtil.PhantomGetTimeMS() - this.m_fCreditPaidOutTimer > fTickDuration)
            {
                if (this.m_i64CreditsToPayout > 0L)
                {
                    long creditTickValue = m_i64CreditsToPayout;
                    double percentComplete = 0;
                    // With a countup duration, the target is the fraction of time elapsed times
                    // the win, from the start credits. For example, a 1000 win starting at 5000
                    // credits, 500 ms into a 2000 ms duration, targets 5250; at 5100 credits that
                    // tick is 150. A duration of 0 pays everything in one tick.
                    if (m_fFreeSpinsMusicFadeInDelay > 0)
                    {
                        percentComplete = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / m_fFreeSpinsMusicFadeInDelay;
                    }
                    if (percentComplete > 1)
                    {
                        percentComplete = 1;
                    }
                    else if (percentComplete < 0)
                    {
                        percentComplete = 0;
                    }
                    if (m_fFreeSpinsMusicFadeInDelay > 0)
                    {
                        creditTickValue = (long)(percentComplete * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_iCredits);
                    }
                    // A tick larger than what remains pays only the remainder.
                    if (this.m_i64CreditsToPayout >= creditTickValue) {
                        this.m_iWinAmount += creditTickValue;
                        this.m_iCredits += creditTickValue;
                        this.m_i64CreditsToPayout -= creditTickValue;
                    }
                    else
                    {
                        this.m_iWinAmount += this.m_i64CreditsToPayout;
                        this.m_iCredits += this.m_i64CreditsToPayout;
                        this.m_i64CreditsToPayout = 0L;
                    }
                    this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }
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

        /// <summary>
        /// In the base game this stops the bang-up music. During free spins with a big win showing,
        /// the big-win music is stopped and the stinger plays if not already playing; every tier
        /// does the same.
        /// </summary>
        public override void StopCreditCounterLoop()
        {
            if (!this.m_bDoingFreeSpins)
            {
                if (this.payoutMusic.IsPlaying())
                {
                    this.payoutMusic.Stop();
                }
            }
            else
            {
                if (this.bShowingBigWin)
                {
                    if (this.howBigWin == 3)
                    {
                        if (pSample_Biggest_Big_Win.IsPlaying())
                        {
                            if (!pSampleBigWinStinger3.IsPlaying())
                            {
                                pSampleBigWinStinger3.Play();
                                pSpriteDummyBigWinMusic.ClearActionsQueue();
                            }
                            pSample_Biggest_Big_Win.Stop();
                        }
                    }
                    else
                    {
                        if (this.howBigWin == 2)
                        {
                            if (pSample_Biggest_Big_Win.IsPlaying())
                            {
                                if (!pSampleBigWinStinger3.IsPlaying())
                                {
                                    pSampleBigWinStinger3.Play();
                                    pSpriteDummyBigWinMusic.ClearActionsQueue();
                                }
                                pSample_Biggest_Big_Win.Stop();
                            }
                        }
                        else
                        {
                            if (pSample_Biggest_Big_Win.IsPlaying())
                            {
                                if (!pSampleBigWinStinger3.IsPlaying())
                                {
                                    pSampleBigWinStinger3.Play();
                                    pSpriteDummyBigWinMusic.ClearActionsQueue();
                                }
                                pSample_Biggest_Big_Win.Stop();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks the countup duration and payout music. The win divided by bet per line selects a
        /// step from 1 to 19, shifted by the bet size and then mapped to a duration; a big win uses
        /// 14500 ms. It also records the start values that UpdatePayingOutState counts from.
        /// </summary>
        public override void PlayPayingOutSound()
        {
            float time = PhantomUtil.PhantomGetTimeMS();
            long totalWinInBet = GetTotalWinAmount() / this.m_iBetPerLine;
            int numPicks = 0;
            // Constants here pass numbers only: BONUS_BOTTOM is 18, BONUS_TOP 17, WILD 16, JACK
            // 15, PICK 11 and GUITAR 10. For example, 300 per line is above 281, giving 13.
            if (totalWinInBet > 10000000)
            {
                numPicks = 19;
            }
            else
            {
                if (totalWinInBet > 1500)
                {
                    numPicks = COLOSSAL_KISS_SYMBOL_BONUS_BOTTOM;
                }
                else
                {
                    if (totalWinInBet > 1250)
                    {
                        numPicks = COLOSSAL_KISS_SYMBOL_BONUS_TOP;
                    }
                    else
                    {
                        if (totalWinInBet > 1000)
                        {
                            numPicks = COLOSSAL_KISS_SYMBOL_WILD;
                        }
                        else
                        {
                            if (totalWinInBet > 800)
                            {
                                numPicks = COLOSSAL_KISS_SYMBOL_JACK;
                            }
                            else
                            {
                                if (totalWinInBet > 520)
                                {
                                    numPicks = 14;
                                }
                                else
                                {
                                    if (totalWinInBet > 281)
                                    {
                                        numPicks = 13;
                                    }
                                    else
                                    {
                                        if (totalWinInBet > 241)
                                        {
                                            numPicks = 12;
                                        }
                                        else
                                        {
                                            if (totalWinInBet > 201)
                                            {
                                                numPicks = COLOSSAL_KISS_SYMBOL_PICK;
                                            }
                                            else
                                            {
                                                if (totalWinInBet > 161)
                                                {
                                                    numPicks = COLOSSAL_KISS_SYMBOL_GUITAR;
                                                }
                                                else
                                                {
                                                    if (totalWinInBet > 129)
                                                    {
                                                        numPicks = 9;
                                                    }
                                                    else
                                                    {
                                                        if (totalWinInBet > 97)
                                                        {
                                                            numPicks = 8;
                                                        }
                                                        else
                                                        {
                                                            if (totalWinInBet > 65)
                                                            {
                                                                numPicks = 7;
                                                            }
                                                            else
                                                            {
                                                                if (totalWinInBet > 41)
                                                                {
                                                                    numPicks = 6;
                                                                }
                                                                else
                                                                {
                                                                    if (totalWinInBet > 33)
                                                                    {
                                                                        numPicks = 5;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (totalWinInBet > 25)
                                                                        {
                                                                            numPicks = 4;
                                                                        }
                                                                        else
                                                                        {
                                                                            if (totalWinInBet > 17)
                                                                            {
                                                                                numPicks = 3;
                                                                            }
                                                                            else
                                                                            {
                                                                                if (totalWinInBet > 9)
                                                                                {
                                                                                    numPicks = 2;
                                                                                }
                                                                                else
                                                                                {
                                                                                    numPicks = 1;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A total bet above two thirds of the maximum adds a step and one below a third
            // removes one. With m_iPaylinesBetCount and m_iNumberOfPaylines both 100, this
            // compares bet per line with GetMaxBetPerLine().
            if (this.m_iBetPerLine * this.m_iPaylinesBetCount > this.m_iNumberOfPaylines * this.GetMaxBetPerLine() * 0.6666666666666666)
            {
                numPicks++;
            }
            else
            {
                if (this.m_iBetPerLine * this.m_iPaylinesBetCount < this.m_iNumberOfPaylines * this.GetMaxBetPerLine() * 0.3333333333333333)
                {
                    numPicks--;
                }
            }
            // Clamps the step to 1–19, so a step of 0 after a small-bet reduction becomes 1.
            if (numPicks <= 0)
            {
                numPicks = 1;
            }
            else
            {
                if (numPicks > 19)
                {
                    numPicks = 19;
                }
            }
            // Steps 1 and 2 give 0 ms, which means an instant payout, and step 19 gives 48000 ms.
            // For example, step 12 counts up over 6800 ms.
            if (!this.bShowingBigWin)
            {
                switch (numPicks)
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
            else
            {
                this.m_fFreeSpinsMusicFadeInDelay = 14500f;
            }
            // During free spins the looping free-spin bang-up, started at volume 0, is raised to
            // 100. In the base game, one of the four loops is picked at random (0–3), each with
            // its own end sting.
            if (!this.bShowingBigWin)
            {
                if (this.m_bDoingFreeSpins)
                {
                    this.payoutMusic.SetVolume(100);
                }
                else
                {
                    switch (UnityEngine.Random.Range(0, 4)) {
                        case 0:
                            {
                                this.payoutMusic.Loop(this.pSample_KISS_BANGUP, this.pSample_Kiss_Bangup_Stop, 500f);
                                break;
                            }
                        case 1:
                            {
                                this.payoutMusic.Loop(this.pSample_Kiss_Bangup_Loop, this.pSample_Kiss_Bangup_Stop2, 500f);
                                break;
                            }
                        case 2:
                            {
                                this.payoutMusic.Loop(this.pSample_Kiss_Bangup_Loop2, this.pSample_Kiss_Bangup_Stop3, 500f);
                                break;
                            }
                        case 3:
                            {
                                this.payoutMusic.Loop(this.pSample_Kiss_Bangup_Loop3, this.pSample_Kiss_Bangup_Stop4, 500f);
                                break;
                            }
                    }
                }
            }
            else
            {
                // In the base game, the two lower tiers set a timer of 31521 or 15262 ms so
                // WaitStopAndPlay can stop the music.
                this.bigWinSound.Stop();
                if (!this.m_bDoingFreeSpins)
                {
                    if (this.GetTotalWinAmount() >= 250 * (long)this.GetTotalBetAmount())
                    {
                        this.payoutMusic.Start(this.pSample_Biggest_Big_Win, this.pSampleBigWinStinger3, 10f);
                    }
                    else
                    {
                        if (this.GetTotalWinAmount() >= 100 * (long)this.GetTotalBetAmount())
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
                }
                else
                {
                    // Free-spin tiers measure against bet per line times the bet count. The lower
                    // two queue the stinger and a 50 ms fade of the big-win music at the same
                    // offsets.
                    if (this.GetTotalWinAmount() >= 250 * ((long)this.m_iBetPerLine) * this.m_iPaylinesBetCount)
                    {
                        this.pSample_Biggest_Big_Win.Play();
                    }
                    else
                    {
                        if (this.GetTotalWinAmount() >= 100 * ((long)this.m_iBetPerLine) * this.m_iPaylinesBetCount)
                        {
                            this.pSample_Biggest_Big_Win.Play();
                            this.pSpriteDummyBigWinMusic.QueuePlaySound(time + 31521f, this.pSampleBigWinStinger3);
                            this.pSpriteDummyBigWinMusic.QueueFadeOutSound(time + 31521f, 50f, this.pSample_Biggest_Big_Win, false);
                        }
                        else
                        {
                            this.pSample_Biggest_Big_Win.Play();
                            this.pSpriteDummyBigWinMusic.QueuePlaySound(time + 15262f, this.pSampleBigWinStinger3);
                            this.pSpriteDummyBigWinMusic.QueueFadeOutSound(time + 15262f, 50f, this.pSample_Biggest_Big_Win, false);
                        }
                    }
                }
            }
            // Records the countup start point. Both modes count from credits, which the payout
            // ticks raise.
            this.m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
            if (this.m_bDoingFreeSpins)
            {
                this.m_iCreditCounterStartValue = this.m_iCredits;
            }
            else
            {
                this.m_iCreditCounterStartValue = this.m_iCredits;
            }
            // The countup target is the whole win, and the free-spin music fade-in timer starts
            // now.
            this.m_iCreditCounterWinValue = this.GetTotalWinAmount();
            this.m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
            this.m_bShouldDoFreeSpinMusicFadeIn = true;
        }

        /// <summary>
        /// Stops the payout and big-win music once the timer from PlayPayingOutSound has run out,
        /// but only if payout music is still playing.
        /// </summary>
        protected void WaitStopAndPlay()
        {
            if (this.pTimerStopPayoutMusic.IsDone() && this.payoutMusic.IsPlaying())
            {
                this.payoutMusic.Stop();
                this.pSample_Biggest_Big_Win.Stop();
            }
        }

        /// <summary>
        /// Skips the countup: stops symbol and counter sounds and swaps any big-win music for the
        /// stinger. Pending credits are then paid at once; during free spins they go to
        /// m_i64FreeSpinWinAmount rather than to credits. With nothing pending, it checks payout
        /// status instead.
        /// </summary>
        public override void AwardRemainingCredits()
        {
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

        /// <summary>
        /// Starts paying the spin's win. It ducks free-spin music, broadcasts the payout, adds the
        /// win to pending credits and records the spin as winning or losing. With anything to show,
        /// it enters SHOWING_PAYOUTS, animates winners and starts the payout sound unless insta
        /// spins are on. A base-game spin with nothing returns straight to PLACING_BETS.
        /// </summary>
        public override void StartCountup()
        {
            if (this.m_bDoingFreeSpins && this.currentWinningLines.Size() > 0 && this.m_pSampleFreeSpinMusic != null)
            {
                this.m_pSampleFreeSpinMusic.SetFade(250f, 100, GetFreeSpinMusicVolumeDuringBangup());
            }
            SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(),this.GetTotalBetAmount(),(int)m_eCurrentDenomination,this.bDreamWorld,this.m_bDoingFreeSpins,this.PaidForSpin()));
            long winAmount = GetTotalWinAmount();
            // Adds to whatever is still pending rather than replacing it.
            this.m_i64CreditsToPayout = this.m_i64CreditsToPayout + winAmount;
            if (GetTotalWinAmount() > 0L)
            {
                this.HandleWinningSpin();
            }
            else
            {
                if (GetTotalWinAmount() == 0L)
                {
                    this.HandleLosingSpin();
                }
            }
            if (!this.m_bDoingFreeSpins)
            {
                this.UpdateSessionStats(PaidForSpin());
            }
            if (this.m_i64CreditsToPayout > 0 || this.currentWinningLines.Size() > 0)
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
            else
            {
                // A losing free spin stays in SHOWING_PAYOUTS with all paylines marked shown, so
                // the free-spin flow continues.
                if (this.m_bDoingFreeSpins)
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
            }
            this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
            // Wins above 100 start the win animation from its first frame.
            if (winAmount > 100)
            {
                this.bShowingWinAnimation = true;
                this.bWinAnimFirstLoop = true;
                this.currentWinAnimFrame = 0;
            }
        }

        /// <summary>
        /// After 3000 ms, or 5 ms with insta spins, it leaves free spins. It broadcasts the
        /// free-spin total, restores base probabilities and saved reels, clears the offsets and
        /// pending amounts, stops the music and checks payout status.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            float fDuration = 3000f;
            if (this.bInstaSpinsEnabled)
            {
                fDuration = 5f;
            }
            if (PhantomUtil.PhantomGetTimeMS() - this.m_fStateUpdateTimer > fDuration)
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

        /// <summary>
        /// Once the countup duration from PlayPayingOutSound has passed, this runs once. It brings
        /// the free-spin music back up, fades out the bang-up loop, plays the stinger if that loop
        /// was above half volume, and swaps any big-win music for its stinger.
        /// </summary>
        public override void UpdateMusicFreeSpinsPayingOutState()
        {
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
                    PlayStinger();
                }
                this.payoutMusic.SetVolume(1);
                if (this.bShowingBigWin)
                {
                    if (this.howBigWin == 3)
                    {
                        if (pSample_Biggest_Big_Win.IsPlaying())
                        {
                            if (!pSampleBigWinStinger3.IsPlaying())
                            {
                                pSampleBigWinStinger3.Play();
                                pSpriteDummyBigWinMusic.ClearActionsQueue();
                            }
                            pSample_Biggest_Big_Win.Stop();
                        }
                    }
                    else
                    {
                        if (this.howBigWin == 2)
                        {
                            if (pSample_Biggest_Big_Win.IsPlaying())
                            {
                                if (!pSampleBigWinStinger3.IsPlaying())
                                {
                                    pSampleBigWinStinger3.Play();
                                    pSpriteDummyBigWinMusic.ClearActionsQueue();
                                }
                                pSample_Biggest_Big_Win.Stop();
                            }
                        }
                        else
                        {
                            if (pSample_Biggest_Big_Win.IsPlaying())
                            {
                                if (!pSampleBigWinStinger3.IsPlaying())
                                {
                                    pSampleBigWinStinger3.Play();
                                    pSpriteDummyBigWinMusic.ClearActionsQueue();
                                }
                                pSample_Biggest_Big_Win.Stop();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts the free-spin music unless it is already playing, and fades the blue heat-meter
        /// loop in at volume 0. It always starts the free-spin bang-up loop at volume 0, which
        /// PlayPayingOutSound raises for each paying free spin.
        /// </summary>
        public override void StartFreeSpinMusic()
        {
            if (this.GetFreeSpinMusicSoundFilename() != null)
            {
                if (this.m_pSampleFreeSpinMusic == null || (!this.m_pSampleFreeSpinMusic.IsPlaying(0)))
                {
                    if (this.m_pSampleFreeSpinMusic == null)
                    {
                        this.m_pSampleFreeSpinMusic = new PhantomSample();
                    }
                    this.m_pSampleFreeSpinMusic.Stop();
                    this.m_pSampleFreeSpinMusic = this.GetFreeSpinMusicSoundFilename();
                    this.m_pSampleFreeSpinMusic.SetSampleType(1);
                    this.m_pSampleFreeSpinMusic.SetFadeIn(50f, 100, 2);
                    this.pSample_heatS_blue.SetFadeIn(50f, 0, 2);
                }
            }
            this.payoutMusic.Loop(this.pSample_KISS_FS_BANGUP, this.pSample_Kiss_Bangup_Stop4, 500f);
            this.payoutMusic.SetVolume(0);
        }

        /// <summary>
        /// The stinger is the first bang-up end sound.
        /// </summary>
        public override void PlayStinger()
        {
            this.pSample_Kiss_Bangup_Stop.Play();
        }

        /// <summary>
        /// Free-spin music is the looped track loaded into pSample_KISS_EQ.
        /// </summary>
        public override PhantomSample GetFreeSpinMusicSoundFilename()
        {
            return this.pSample_KISS_EQ;
        }
    }
}
