/*
 * A five-reel, three-row slot game built on TORVOVANMechanicalFiveReelSlotGame. A coroutine first
 * loads textures and sounds from an asset bundle; the Init* overrides then build textures, tile
 * maps, animating tile maps and sprites in that order, and the OnFocus overrides re-attach them.
 * Each spin charges the bet (DoPlayRepeatBet, DoMaxBet), starts the reels (SetAllReelsToSpin),
 * reacts to each landing (HandleReelLandedEvent), pays lines and scatter or wild counts
 * (DoPaylinePayouts, SetScatterPayout) and queues bonuses (AddPostPayBonusRoundsToQueue). The
 * shared static bHotHotFeatureActive changes the rules: with it on, 2 to 4 bonus symbols give a
 * respin run by InitBonus and UpdateBonus and 5 give 15 free spins; with it off, 3 or more give 8.
 * Free spins double line and wild pays, and a start press gates their start. The mascot is a
 * two-field state machine: events set m_iNextFlameyAnim, and RenderFlamey switches to it when the
 * current clip finishes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.JackpotComet
{
    public class JackpotCometSlotGame : TORVOVANMechanicalFiveReelSlotGame
    {
        // Settings
        public static bool CONFIG_usingJpscFormat = false;
        /// <summary>
        /// When true, DoBetOnePayline calls CheckForMaxBetHHSRActivation, which turns the shared
        /// feature flag on when all paylines are bet and off when fewer are. Being static, one
        /// setting covers every instance of this game.
        /// </summary>
        public static bool ActivateHHSROnMaxBet = false;
        /// <summary>
        /// Built in InitAssetBundles from the three atlas textures and their names. Every
        /// PhantomTexture and PhantomTileMap that is created from a string key (help pages, the
        /// wild pay banner, ReelSymbols) looks its frame up here, so the load must have finished
        /// before InitPhantomTextures and InitPhantomTileMaps run.
        /// </summary>
        private PhantomJSONData jsonData;
        // The help pages are full-screen textures, sized to the 1280x720 screen.
        private const float FULLSCREEN_SPRITE_WIDTH = 1280.0f;
        private const float FULLSCREEN_SPRITE_HEIGHT = 720.0f;
        /// <summary>
        /// Symbol ids are used on the reels and as indices into iSymbolRank, animatingSymbols and
        /// the pay tables. BONUS is 0, which is also what any unset entry of an int array reads as.
        /// It serves as both the scatter symbol and the free-spin symbol (GetScatterSymbol,
        /// GetFreeSpinSymbol).
        /// </summary>
        protected const int JACKPOT_COMET_SYMBOL_BONUS = 0;
        protected const int JACKPOT_COMET_SYMBOL_CHERRY = 1;
        protected const int JACKPOT_COMET_SYMBOL_SEVEN = 2;
        protected const int JACKPOT_COMET_SYMBOL_JACKPOT = 3;
        protected const int JACKPOT_COMET_SYMBOL_PURPLE_PLANET = 4;
        protected const int JACKPOT_COMET_SYMBOL_LIME = 5;
        protected const int JACKPOT_COMET_SYMBOL_WILD = 6;
        protected const int JACKPOT_COMET_SYMBOL_PLUM = 7;
        protected const int JACKPOT_COMET_SYMBOL_BAR = 8;
        protected const int JACKPOT_COMET_SYMBOL_BLUE_PLANET = 9;
        protected const int JACKPOT_COMET_SYMBOL_SUN = 10;
        protected const int JACKPOT_COMET_SYMBOL_LEMON = 11;
        /// <summary>
        /// The count of symbol ids 0 to 11, returned by GetSymbolCount. The same 12 appears as
        /// animatingSymbolCount, as the animatingSymbols array size and as the loop bound in
        /// InitAnimatingTileMapsOnFocus, so these must change together.
        /// </summary>
        protected const int JACKPOT_COMET_SYMBOL_MAX_SYMBOL_ENUM = 12;
        protected const int JACKPOT_COMET_NUMBER_OF_COUNTER_LOOPS = 3;
        protected const int JACKPOT_COMET_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
        protected const int JACKPOT_COMET_NUMBER_OF_BONUS_TRIGGERS = 3;
        /// <summary>
        /// These values are stored in BonusInformation.iUniqueID and compared with
        /// GetCurrentBonusID(). FREE_SPINS is 0, which is the one id GetBonusStatsName names.
        /// </summary>
        protected const int JACKPOT_COMET_BONUS_FREE_SPINS = 0;
        protected const int JACKPOT_COMET_BONUS_RESPIN = 1;
        //Assets Per Prefab
        //FLAMEY via MechFiveReel
        //REEL PLATE via MechFiveReel
        //STATIC SYMBOLS
        protected PhantomTileMap m_pStaticSymbols = null;
        //HELP SCREEN

        protected PhantomTexture m_pHelpPage1Texture1 = null;
        /// <summary>
        /// This field and the other page textures that follow hold one or two full-screen textures
        /// per help page. RenderPaycharts draws page N's textures when m_iCurrentPaychartIndex is N
        /// - 1, for indices 0 to 7.
        /// </summary>
        protected PhantomTexture m_pHelpPage1Texture2 = null;

        protected PhantomTexture m_pHelpPage2Texture1 = null;
        protected PhantomTexture m_pHelpPage2Texture2 = null;

        protected PhantomTexture m_pHelpPage3Texture1 = null;
        protected PhantomTexture m_pHelpPage3Texture2 = null;

        protected PhantomTexture m_pHelpPage4Texture1 = null;

        protected PhantomTexture m_pHelpPage5Texture1 = null;

        protected PhantomTexture m_pHelpPage6Texture1 = null;

        protected PhantomTexture m_pHelpPage7Texture1 = null;
        protected PhantomTexture m_pHelpPage7Texture2 = null;

        protected PhantomTexture m_pHelpPage8Texture1 = null;
        protected PhantomTexture m_pHelpPage8Texture2 = null;
        //BONUS SCREEN(S)
        protected Texture2D texture_HelpAtlas1 = null;
        protected Texture2D texture_HelpAtlas2 = null;

        /// <summary>
        /// These are indices into the three parallel Flamey arrays (tile maps, animating tile maps,
        /// sprites), each sized 14 for ids 0 to 13. A new clip needs a new id, a slot in all three
        /// arrays, and a raised loop bound of 14 in InitPhantomSprites and both OnFocus methods.
        /// </summary>
        protected const int FLAMEY_ANIM_IDLE = 0;
        protected const int FLAMEY_ANIM_WAVE = 1;
        protected const int FLAMEY_ANIM_YUHU = 2;
        protected const int FLAMEY_ANIM_POOF_OUT = 3;
        protected const int FLAMEY_ANIM_POOF_IN = 4;
        protected const int FLAMEY_ANIM_JUMP = 5;
        protected const int FLAMEY_ANIM_WOOP = 6;
        protected const int FLAMEY_ANIM_BLAST = 7;
        protected const int FLAMEY_ANIM_BOW = 8;
        protected const int FLAMEY_ANIM_SHOW_WIN = 9;
        protected const int FLAMEY_ANIM_THUMBS_UP = 10;
        protected const int FLAMEY_ANIM_POINT = 11;
        protected const int FLAMEY_ANIM_BLINK = 12;
        protected const int FLAMEY_ANIM_MOVE = 13;
        /// <summary>
        /// Apart from the reset in InitPreAssetVariables, only RenderFlamey changes this, when the
        /// current clip's actions complete; it indexes the sprite that gets updated and drawn.
        /// </summary>
        protected int m_iCurrentFlameyAnim = 0;
        /// <summary>
        /// Holds the clip to switch to once the current one finishes. Wins, bet changes, feature
        /// toggles and bonuses overwrite it. RenderFlamey consumes it and then writes a random
        /// follow-up, so a request survives only until something else overwrites it. Several
        /// callers leave it alone while POOF_OUT plays, keeping the POOF_IN that RenderFlamey
        /// queued after it.
        /// </summary>
        protected int m_iNextFlameyAnim = 0;

        // Assets
        protected Texture2D[] JsonTexture = new Texture2D[3];
        /// <summary>
        /// Names that match JsonTexture slot for slot. Both arrays go to PhantomJSONData.Load
        /// together, so their order must agree.
        /// </summary>
        protected string[] JsonText = new string[3];
        /// <summary>
        /// The fourteen Flamey clips, indexed by the FLAMEY_ANIM ids. Some clips share a source
        /// sheet, and some get a second sheet through AddTexture.
        /// </summary>
        protected PhantomTileMap[] m_pFlameyTilemap = new PhantomTileMap[14];
        protected AnimatingTileMap[] m_pFlameyAnimTilemap = new AnimatingTileMap[14];
        protected PhantomSprite[] m_pFlameySprite = new PhantomSprite[14];
        protected PhantomTileMap m_pFlameFrameTilemap = null;
        protected PhantomTileMap m_pFlameFrameTilemapShort = null;
        protected PhantomTexture[] m_pTitleInfoTexture = new PhantomTexture[3];
        protected PhantomSprite[] m_pTitleInfoSprite = new PhantomSprite[3];
        /// <summary>
        /// Four flame strips around the reel window. Strips 0 and 2 use the long strip tile map and
        /// strips 1 and 3 the short one. Sprite i is rotated i * 90 degrees in InitPhantomSprites.
        /// </summary>
        protected AnimatingTileMap[] m_pFlameFrameAnimTilemap = new AnimatingTileMap[4];
        protected PhantomSprite[] m_pFlameFrameSprite = new PhantomSprite[4];
        /// <summary>
        /// The free-spin counter panel and its number text. RenderReelPlateLayer rewrites the text
        /// from m_iNumberOfFreeSpins on every call, and the wild pay banner copies the panel's fade
        /// level there.
        /// </summary>
        protected PhantomTexture m_pRemainingSpinTexture = null;
        protected PhantomSprite m_pRemainingSpinSprite = null;
        protected PhantomSprite m_pRemainingSpinTextSprite = null;
        /// <summary>
        /// Three frames cut from one atlas strip, all placed at the same position. During a respin,
        /// InitBonus fades in frame 0 as a steady banner and frame 1, which UpdateBonus then keeps
        /// blinking.
        /// </summary>
        protected PhantomTexture[] m_pRespinBannerTexture = new PhantomTexture[3];
        protected PhantomSprite[] m_pRespinBannerSprite = new PhantomSprite[3];
        /// <summary>
        /// Set once UpdateBonus has issued the respin, so that the respin is issued a single time.
        /// SetAllReelsToSpin resets it for any spin that is not the respin. While it is true,
        /// UpdateGameObjects uses the respin stop-order rules.
        /// </summary>
        protected bool bDoneHotHotRespin = false;
        /// <summary>
        /// The banner and amount text that TransitionOutOfFreeSpins shows briefly when free spins
        /// end. RenderReelPlateLayer updates and draws them.
        /// </summary>
        protected PhantomTexture m_pCreditsWonTexture = null;
        protected PhantomSprite m_pCreditsWonSprite = null;
        protected PhantomSprite m_pCreditsWonTextSprite = null;
        /// <summary>
        /// Three vertical thirds of texture_FreeSpinRetrigger. On a retrigger, frame 0 is shown for
        /// about 3.5 s while frame 1 blinks twice over it. RenderGameOverlay draws them while free
        /// spins are running.
        /// </summary>
        protected PhantomTexture[] m_pRetriggerBannerTexture = new PhantomTexture[3];
        protected PhantomSprite[] m_pRetriggerBannerSprite = new PhantomSprite[3];
        /// <summary>
        /// A full-screen texture from jsonData whose fade follows the free-spin counter panel, so
        /// it appears and disappears with the counter.
        /// </summary>
        protected PhantomTexture m_pWildPayBannerTexture = null;
        protected PhantomSprite m_pWildPayBannerSprite = null;
        /// <summary>
        /// The free-spin intro's start button and its highlight frame. InitFreeSpinsTriggered shows
        /// the button and CheckForBonusInput hides it. RenderGameOverlay pulses the highlight while
        /// the button is fully visible.
        /// </summary>
        protected PhantomTexture m_pBonusStartButtonTexture = null;
        protected PhantomSprite m_pBonusStartButtonSprite = null;
        protected PhantomTexture m_pBonusStartButtonMOTexture = null;
        protected PhantomSprite m_pBonusStartButtonMOSprite = null;
        /// <summary>
        /// Set in HandleReelLandedEvent when the reels show 2 to 4 bonus symbols with the feature
        /// on and no respin running, which is the case where AddPostPayBonusRoundsToQueue queues a
        /// respin. SetScatterPayout then zeroes both the scatter pay and the wild-count pay for
        /// that spin and clears the flag.
        /// </summary>
        protected bool preRespin = false;
        /// <summary>
        /// Gates UpdateFreeSpinsTriggeredState: free spins start only once this is true.
        /// InitFreeSpinsTriggered clears it, and the first start input in CheckForBonusInput sets
        /// it. With instant spins it is set at once.
        /// </summary>
        protected bool bPressedStartButton = false;
        protected float[] fRespinReelDuration = new float[5];
        /// <summary>
        /// One blink overlay per reel, sharing a single texture. BlinkSymbols moves each one onto
        /// the matching row, RenderSymbolOverlayLayer draws them above the symbols, and
        /// ResetSpinBasedVariables clears them every spin.
        /// </summary>
        protected PhantomTexture symbolBlinkTexture = null;
        protected PhantomSprite[] symbolBlinkSprite = new PhantomSprite[5];
        /// <summary>
        /// Escalating landing sounds. HandleReelLandedEvent plays entry count - 1, where count is
        /// the number of reels so far that show the bonus symbol, so the five entries cover 1 to 5
        /// reels.
        /// </summary>
        protected PhantomSample[] m_pSampleBonusTrigger = new PhantomSample[5];
        /// <summary>
        /// Kept after loading so that FlushAllTextures can flush it.
        /// </summary>
        private PhantomAssetBundle bundle;

        /// <summary>
        /// Nothing is set here; setup runs through Awake, Start and the Init* overrides.
        /// </summary>
        public JackpotCometSlotGame()
        {
            //EMPTY
        }
        /// <summary>
        /// Maps a bonus iUniqueID to a stats label. Id 0 (JACKPOT_COMET_BONUS_FREE_SPINS) gives
        /// "Free Spins"; every other id, including the respin id 1, gives an empty string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case 0:
                    return "Free Spins";
            }

            return string.Empty;
        }

        /// <summary>
        /// Sets the slot type before base.Awake() runs. m_eSlotType is later passed to
        /// SlotUtilityFunctions for row counts, paybox colours and symbol positions.
        /// </summary>
        public override void Awake()
        {
            m_eSlotType = SlotTypes.TORVOVAN_MECHANICAL_5X3;
            base.Awake();
        }

        public override void Start()
        {
            base.Start();

            // This runs after base.Start(), so this game's setting replaces any value that base
            // start-up assigned to the shared flag.
            TORVOVANMechanicalFiveReelSlotGame.CONFIG_usingJpsc = CONFIG_usingJpscFormat;

            for (int i = 0; i < 5; i++)
            {
                // Every one of reels 0 to 4 gets the same slow-down amount, so slotReels must
                // already hold at least five reels here.
                slotReels[i].fSlowDownAmount = 0.00325f;
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        //***PHANTOM VARS
        protected static int JackpotCometSlotGameBundleVersion = 1;
        /// <summary>
        /// InitMathModel, InitSymbolPays, InitReelProbs and GetNewReelStop all call into this
        /// without a null check, so it must be assigned before any of them runs.
        /// </summary>
        public JackpotCometMathClass mathModel;

        /// <summary>
        /// The contract the game needs from its math model: fill the reel probabilities, fill the
        /// symbol pay table, and draw a random stop for one reel. InitReelProbs, InitSymbolPays and
        /// GetNewReelStop forward to these three methods, while SetSymbolImageIndices and
        /// InitMathVars come from PhantomMathModel.
        /// </summary>
        public abstract class JackpotCometMathClass : PhantomMathModel
        {
            public abstract void InitReelProbs(SlotReel[] slotReels);
            public abstract void InitSymbolPays(int[,] symbolPays);
            /// <summary>
            /// Called once per reel for every normal spin and every respun reel. The returned stop
            /// goes unchanged to SpinReel or SetReelPosition.
            /// </summary>
            public abstract int GetRandomReelStop(int reel);
        }


        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            //Game Specific
            animatingSymbolCount = 12;

            // Twenty lines, all bet by default. With the feature on, UpdateGame adds a feature bet
            // worth 10 more lines. For example, 2 per line costs 2 * 20 = 40 without the feature
            // and 2 * (20 + 10) = 60 with it.
            m_iNumberOfPaylines = 20;
            m_iPaylinesBetCount = 20;
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            // The starting value only. UpdateGame sets this to 10 or 0 from the feature flag each
            // time it runs, and HandleHotHotButton sets it the same way.
            m_iFeatureBet = 10;
            //Help
            m_iNumberOfPaycharts = 8;
            // The paychart count set just above must stay equal to the eight pages RenderPaycharts
            // can draw (indices 0 to 7).
            m_iNumberOfSmallPaySounds = 8;
            m_iNumberOfNormalPayCounterLoops = 3;

            //***Specific Variables***
            bDoneHotHotRespin = false;
            // Per-session respin and start-button state is reset here, so a new session does not
            // inherit a finished respin or a start press.
            for (int i = 0; i < 5; i++)
            {
                fRespinReelDuration[i] = 0.0f;
            }

            bPressedStartButton = false;

            // Both start on the idle clip, so the first switch in RenderFlamey lands on idle.
            m_iCurrentFlameyAnim = FLAMEY_ANIM_IDLE;
            m_iNextFlameyAnim = FLAMEY_ANIM_IDLE;

        }
        //*** ASSET BUNDLING
        public override void AddInitAssetBundlesMethods()
        {
            // Adds the loading coroutine after whatever the base queues. InitAssetBundles tells
            // the queue that this step is done by calling EndInitCoroutine as its last action.
            base.AddInitAssetBundlesMethods();

            InitCoroutineQueue.Add(InitAssetBundles());
        }
        /// <summary>
        /// A coroutine that opens the game bundle and waits until it can load. It then loads the
        /// three atlas textures with their JSON data, the reel plate textures and five bonus
        /// trigger sounds. It finishes by unloading the bundle and calling
        /// InitCoroutineQueue.EndInitCoroutine().
        /// </summary>
        IEnumerator InitAssetBundles()
        {

            bundle = new PhantomAssetBundle();

            bundle.Init("JackpotComet.unity3d", JackpotCometSlotGameBundleVersion);

            // Yields null, so the readiness check repeats once per frame until the bundle reports
            // that it is ready.
            while (!bundle.ReadyForLoad())
            {
                yield return null;
            }
            /* LOAD ASSETS HERE */

            JsonTexture[0] = bundle.Load<Texture2D>("JackpotComet_Alpha0");
            JsonTexture[1] = bundle.Load<Texture2D>("JackpotComet_Alpha1");
            JsonTexture[2] = bundle.Load<Texture2D>("JackpotComet_Alpha2");
            JsonText[0] = "JackpotComet_Alpha0";
            JsonText[1] = "JackpotComet_Alpha1";
            JsonText[2] = "JackpotComet_Alpha2";

            jsonData = new PhantomJSONData();
            jsonData.Load(bundle, JsonText, string.Empty, JsonTexture);

            reelPlateTexture = bundle.Load<Texture2D>("JackpotCometHotHotReelplate");
            freeSpinReelPlateTexture = bundle.Load<Texture2D>("JackpotCometHotHotReelplate");

            // All five samples are created first and loaded by index afterwards. Index i holds the
            // sound for i + 1 reels showing the bonus symbol, which is how HandleReelLandedEvent
            // reads it.
            for (int i = 0; i < 5; i++)
            {
                m_pSampleBonusTrigger[i] = new PhantomSample();
            }

            m_pSampleBonusTrigger[0].LoadSound(bundle, "RODtrigger1");
            m_pSampleBonusTrigger[1].LoadSound(bundle, "RODtrigger2");
            m_pSampleBonusTrigger[2].LoadSound(bundle, "RODtrigger3");
            m_pSampleBonusTrigger[3].LoadSound(bundle, "RODtrigger4");
            m_pSampleBonusTrigger[4].LoadSound(bundle, "RODtrigger5");

            /* UNLOAD ASSETS HERE */

            bundle.Unload();
            InitCoroutineQueue.EndInitCoroutine();

        }
        //*** PHANTOM ASSET SETUP
        public override void InitPhantomTextures()
        {
            // Runs after the bundle load, because every texture here comes either from jsonData or
            // from atlases such as texture_HotHotAssets and texture_FreeSpinRetrigger. The
            // PhantomRect arguments are regions of the source atlas given as fractions, all
            // between 0 and 1.
            base.InitPhantomTextures();

            helpPageBackground = new PhantomTexture(jsonData, "HelpBack_JC00", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);

            m_pHelpPage1Texture1 = new PhantomTexture(jsonData, "HelpPage1Texture1", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);
            m_pHelpPage1Texture2 = new PhantomTexture(jsonData, "HelpPage1Texture2", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);

            m_pHelpPage2Texture1 = new PhantomTexture(jsonData, "HelpPage2Texture1", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);
            m_pHelpPage2Texture2 = new PhantomTexture(jsonData, "HelpPage2Texture2", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);

            m_pHelpPage3Texture1 = new PhantomTexture(jsonData, "HelpPage3Texture1", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);
            m_pHelpPage3Texture2 = new PhantomTexture(jsonData, "HelpPage3Texture2", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);

            m_pHelpPage4Texture1 = new PhantomTexture(jsonData, "HelpPage4Texture1", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);

            m_pHelpPage5Texture1 = new PhantomTexture(jsonData, "HelpPage5Texture1", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);

            m_pHelpPage6Texture1 = new PhantomTexture(jsonData, "HelpPage6Texture1", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);

            m_pHelpPage7Texture1 = new PhantomTexture(jsonData, "HelpPage7Texture1", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);
            m_pHelpPage7Texture2 = new PhantomTexture(jsonData, "HelpPage7Texture2", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);

            m_pHelpPage8Texture1 = new PhantomTexture(jsonData, "HelpPage8Texture1", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);
            m_pHelpPage8Texture2 = new PhantomTexture(jsonData, "HelpPage8Texture2", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);

            // Three header images. Header 1 is shown in every header state; header 0 goes with the
            // feature off and header 2 with it on, as ChangeHHSJHeader and DoPaylinePayouts show.
            m_pTitleInfoTexture[0] = new PhantomTexture(texture_HotHotAssets, 0.42109376f, 0.15138888f, new PhantomRect(0.47558594f, 0.29003906f, 0.5263672f, 0.10644531f));
            m_pTitleInfoTexture[1] = new PhantomTexture(texture_HotHotAssets, 0.5671875f, 0.07361111f, new PhantomRect(0.2919922f, 0.1796875f, 0.7089844f, 0.051757812f));
            m_pTitleInfoTexture[2] = new PhantomTexture(texture_HotHotAssets, 0.4453125f, 0.0875f, new PhantomRect(0.44335938f, 0.23144531f, 0.5566406f, 0.061523438f));

            m_pRemainingSpinTexture = new PhantomTexture(texture_HotHotAssets, 0.20546874f, 0.072222225f, new PhantomRect(0.36816406f, 0.44335938f, 0.25683594f, 0.05078125f));
            // Three frames stacked vertically in the atlas with the same x and size. Each y is the
            // previous y plus the frame height 0.103515625: 0.390625, then 0.49414062, then
            // 0.59765625.
            m_pRespinBannerTexture[0] = new PhantomTexture(texture_HotHotAssets, 0.29375f, 0.14722222f, new PhantomRect(0f, 0.390625f, 0.3671875f, 0.103515625f));
            m_pRespinBannerTexture[1] = new PhantomTexture(texture_HotHotAssets, 0.29375f, 0.14722222f, new PhantomRect(0f, 0.49414062f, 0.3671875f, 0.103515625f));
            m_pRespinBannerTexture[2] = new PhantomTexture(texture_HotHotAssets, 0.29375f, 0.14722222f, new PhantomRect(0f, 0.59765625f, 0.3671875f, 0.103515625f));
            m_pCreditsWonTexture = new PhantomTexture(texture_HotHotAssets, 0.3828125f, 0.072222225f, new PhantomRect(0.36816406f, 0.4970703f, 0.47851562f, 0.05078125f));

            // Thirds of the retrigger sheet, each 0.33398438 high, starting at y 0, at 0.33398438
            // and at 0.66796875, which is twice 0.33398438.
            m_pRetriggerBannerTexture[0] = new PhantomTexture(texture_FreeSpinRetrigger, 0.4f, 0.2375f, new PhantomRect(0f, 0f, 1f, 0.33398438f));
            m_pRetriggerBannerTexture[1] = new PhantomTexture(texture_FreeSpinRetrigger, 0.4f, 0.2375f, new PhantomRect(0f, 0.33398438f, 1f, 0.33398438f));
            m_pRetriggerBannerTexture[2] = new PhantomTexture(texture_FreeSpinRetrigger, 0.4f, 0.2375f, new PhantomRect(0f, 0.66796875f, 1f, 0.33398438f));

            m_pWildPayBannerTexture = new PhantomTexture(jsonData, "WinsPay2x_JackpotComet00", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);

            // The normal button frame and the highlight frame sit one above the other in the
            // atlas: 0.31835938 + 0.036132812 = 0.3544922, which is the highlight's y.
            m_pBonusStartButtonTexture = new PhantomTexture(texture_HotHotAssets, 0.21953125f, 0.05138889f, new PhantomRect(0f, 0.31835938f, 0.27441406f, 0.036132812f));
            m_pBonusStartButtonMOTexture = new PhantomTexture(texture_HotHotAssets, 0.21953125f, 0.05138889f, new PhantomRect(0f, 0.3544922f, 0.27441406f, 0.036132812f));

            // One texture shared by all five blink sprites.
            symbolBlinkTexture = new PhantomTexture(texture_HotHotAssets, 0.11484375f, 0.11666667f, new PhantomRect(0.70703125f, 0.39941406f, 0.14355469f, 0.08203125f));
        }
        public override void InitPhantomTileMaps()
        {
            // Symbols come from jsonData. Each Flamey clip comes from one sheet, and AddTexture
            // attaches a second sheet where a clip has one. IDLE and WAVE share the first wave
            // sheet; POOF_OUT and POOF_IN share the first poof sheet.
            base.InitPhantomTileMaps();
            m_pStaticSymbols = new PhantomTileMap(jsonData, "ReelSymbols", (int)FULLSCREEN_SPRITE_WIDTH, (int)FULLSCREEN_SPRITE_HEIGHT);
            m_pFlameyTilemap[FLAMEY_ANIM_IDLE] = new PhantomTileMap(texture_FlameyAnimWave0, 0.20625f, 0.22638889f, 254, 126f, 4, 8, 1, 1024, 1024);
            m_pFlameyTilemap[FLAMEY_ANIM_WAVE] = new PhantomTileMap(texture_FlameyAnimWave0, 0.20625f, 0.22638889f, 254, 126f, 4, 8, 1, 1024, 1024);
            m_pFlameyTilemap[FLAMEY_ANIM_WAVE].AddTexture(texture_FlameyAnimWave1, 4, 4, 1024, 512);
            m_pFlameyTilemap[FLAMEY_ANIM_YUHU] = new PhantomTileMap(texture_FlameyAnimYuhu0, 0.20625f, 0.22638889f, 254, 126f, 4, 8, 1, 1024, 1024);
            m_pFlameyTilemap[FLAMEY_ANIM_YUHU].AddTexture(texture_FlameyAnimYuhu1, 4, 4, 1024, 512);
            m_pFlameyTilemap[FLAMEY_ANIM_POOF_OUT] = new PhantomTileMap(texture_FlameyAnimPoof0, 0.20625f, 0.22638889f, 254, 126f, 4, 8, 1, 1024, 1024);
            // POOF_IN reuses the first poof sheet and adds the second. Its frame range in
            // InitAnimatingTileMaps starts at 21, right after POOF_OUT's last frame of 20.
            m_pFlameyTilemap[FLAMEY_ANIM_POOF_IN] = new PhantomTileMap(texture_FlameyAnimPoof0, 0.20625f, 0.22638889f, 254, 126f, 4, 8, 1, 1024, 1024);
            m_pFlameyTilemap[FLAMEY_ANIM_POOF_IN].AddTexture(texture_FlameyAnimPoof1, 4, 5, 1024, 1024);
            m_pFlameyTilemap[FLAMEY_ANIM_JUMP] = new PhantomTileMap(texture_FlameyAnimJump0, 0.20625f, 0.22638889f, 254, 126f, 4, 8, 1, 1024, 1024);
            m_pFlameyTilemap[FLAMEY_ANIM_JUMP].AddTexture(texture_FlameyAnimJump1, 4, 1, 1024, 128);
            m_pFlameyTilemap[FLAMEY_ANIM_WOOP] = new PhantomTileMap(texture_FlameyAnimWoop0, 0.20625f, 0.22638889f, 254, 126f, 4, 8, 1, 1024, 1024);
            m_pFlameyTilemap[FLAMEY_ANIM_WOOP].AddTexture(texture_FlameyAnimWoop1, 4, 4, 1024, 512);
            m_pFlameyTilemap[FLAMEY_ANIM_BLAST] = new PhantomTileMap(texture_FlameyAnimBlast, 0.20625f, 0.22638889f, 254, 126f, 4, 8, 1, 1024, 1024);
            m_pFlameyTilemap[FLAMEY_ANIM_BOW] = new PhantomTileMap(texture_FlameyAnimBow0, 0.20625f, 0.22638889f, 254, 126f, 4, 8, 1, 1024, 1024);
            m_pFlameyTilemap[FLAMEY_ANIM_BOW].AddTexture(texture_FlameyAnimBow1, 4, 8, 1024, 1024);
            m_pFlameyTilemap[FLAMEY_ANIM_SHOW_WIN] = new PhantomTileMap(texture_FlameyAnimShowWin0, 0.20625f, 0.22638889f, 254, 126f, 4, 8, 1, 1024, 1024);
            m_pFlameyTilemap[FLAMEY_ANIM_SHOW_WIN].AddTexture(texture_FlameyAnimShowWin1, 4, 1, 1024, 128);
            m_pFlameyTilemap[FLAMEY_ANIM_THUMBS_UP] = new PhantomTileMap(texture_FlameyAnimThumbsUp, 0.20625f, 0.22638889f, 254, 126f, 4, 8, 1, 1024, 1024);
            m_pFlameyTilemap[FLAMEY_ANIM_POINT] = new PhantomTileMap(texture_FlameyAnimPoint0, 0.20625f, 0.22638889f, 254, 126f, 4, 8, 1, 1024, 1024);
            m_pFlameyTilemap[FLAMEY_ANIM_POINT].AddTexture(texture_FlameyAnimPoint1, 4, 6, 1024, 1024);
            m_pFlameyTilemap[FLAMEY_ANIM_BLINK] = new PhantomTileMap(texture_FlameyAnimIdleBlink, 0.20625f, 0.22638889f, 254, 126f, 4, 8, 1, 1024, 1024);
            m_pFlameyTilemap[FLAMEY_ANIM_MOVE] = new PhantomTileMap(texture_FlameyAnimIdleMove, 0.20625f, 0.22638889f, 254, 126f, 4, 8, 1, 1024, 1024);
            // The long and short flame strips read the same sheet and differ only in the first
            // size argument. 0.7375 of 1280 is 944, the same width as the clip rectangle in
            // RenderGameOverlay; 0.4609375 of 1280 is 590. The long strip serves the unrotated and
            // 180-degree sprites, and the short strip serves the 90- and 270-degree ones.
            m_pFlameFrameTilemap = new PhantomTileMap(texture_FlameFrameAnimation, 0.7375f, 0.03888889f, 944f, 26f, 1, 18, 1, 1024, 512);
            m_pFlameFrameTilemapShort = new PhantomTileMap(texture_FlameFrameAnimation, 0.4609375f, 0.03888889f, 944f, 26f, 1, 18, 1, 1024, 512);
        }
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
            // Indexed by symbol id, with each entry showing one fixed tile of the ReelSymbols map.
            // Tile order differs from id order: for example, symbol 1 (CHERRY) uses tile 8 and
            // symbol 6 (WILD) uses tile 1. The size must match animatingSymbolCount, which
            // UpdateGameObjects loops over.
            animatingSymbols = new AnimatingTileMap[12];
            animatingSymbols[0] = new AnimatingTileMap(m_pStaticSymbols, null, 0, 0, 0, 30.0f);
            animatingSymbols[1] = new AnimatingTileMap(m_pStaticSymbols, null, 8, 0, 0, 30.0f);
            animatingSymbols[2] = new AnimatingTileMap(m_pStaticSymbols, null, 3, 0, 0, 30.0f);
            animatingSymbols[3] = new AnimatingTileMap(m_pStaticSymbols, null, 2, 0, 0, 30.0f);

            animatingSymbols[4] = new AnimatingTileMap(m_pStaticSymbols, null, 4, 0, 0, 30.0f);
            animatingSymbols[5] = new AnimatingTileMap(m_pStaticSymbols, null, 10, 0, 0, 30.0f);
            animatingSymbols[6] = new AnimatingTileMap(m_pStaticSymbols, null, 1, 0, 0, 30.0f);
            animatingSymbols[7] = new AnimatingTileMap(m_pStaticSymbols, null, 9, 0, 0, 30.0f);

            animatingSymbols[8] = new AnimatingTileMap(m_pStaticSymbols, null, 7, 0, 0, 30.0f);
            animatingSymbols[9] = new AnimatingTileMap(m_pStaticSymbols, null, 5, 0, 0, 30.0f);
            animatingSymbols[10] = new AnimatingTileMap(m_pStaticSymbols, null, 6, 0, 0, 30.0f);
            animatingSymbols[11] = new AnimatingTileMap(m_pStaticSymbols, null, 11, 0, 0, 30.0f);

            // Each Flamey clip gets a start and end frame and passes false as the last argument;
            // nothing stops these clips explicitly, and RenderFlamey waits for ActionsComplete
            // before moving on. The flame strips below pass true and are stopped explicitly with
            // QueueStopAnimation.
            m_pFlameyAnimTilemap[FLAMEY_ANIM_IDLE] = new AnimatingTileMap(m_pFlameyTilemap[FLAMEY_ANIM_IDLE], 0, 8, 16, false);
            // WAVE starts at frame 9 of the same first sheet that IDLE plays frames 0 to 8 from.
            m_pFlameyAnimTilemap[FLAMEY_ANIM_WAVE] = new AnimatingTileMap(m_pFlameyTilemap[FLAMEY_ANIM_WAVE], 9, 44, 16, false);
            m_pFlameyAnimTilemap[FLAMEY_ANIM_YUHU] = new AnimatingTileMap(m_pFlameyTilemap[FLAMEY_ANIM_YUHU], 0, 45, 16, false);
            m_pFlameyAnimTilemap[FLAMEY_ANIM_POOF_OUT] = new AnimatingTileMap(m_pFlameyTilemap[FLAMEY_ANIM_POOF_OUT], 0, 20, 16, false);
            m_pFlameyAnimTilemap[FLAMEY_ANIM_POOF_IN] = new AnimatingTileMap(m_pFlameyTilemap[FLAMEY_ANIM_POOF_IN], 21, 49, 16, false);

            m_pFlameyAnimTilemap[FLAMEY_ANIM_JUMP] = new AnimatingTileMap(m_pFlameyTilemap[FLAMEY_ANIM_JUMP], 0, 35, 16, false);
            m_pFlameyAnimTilemap[FLAMEY_ANIM_WOOP] = new AnimatingTileMap(m_pFlameyTilemap[FLAMEY_ANIM_WOOP], 0, 44, 16, false);
            m_pFlameyAnimTilemap[FLAMEY_ANIM_BLAST] = new AnimatingTileMap(m_pFlameyTilemap[FLAMEY_ANIM_BLAST], 0, 26, 16, false);
            m_pFlameyAnimTilemap[FLAMEY_ANIM_BOW] = new AnimatingTileMap(m_pFlameyTilemap[FLAMEY_ANIM_BOW], 0, 60, 16, false);

            m_pFlameyAnimTilemap[FLAMEY_ANIM_SHOW_WIN] = new AnimatingTileMap(m_pFlameyTilemap[FLAMEY_ANIM_SHOW_WIN], 0, 35, 16, false);
            m_pFlameyAnimTilemap[FLAMEY_ANIM_THUMBS_UP] = new AnimatingTileMap(m_pFlameyTilemap[FLAMEY_ANIM_THUMBS_UP], 0, 16, 16, false);
            m_pFlameyAnimTilemap[FLAMEY_ANIM_POINT] = new AnimatingTileMap(m_pFlameyTilemap[FLAMEY_ANIM_POINT], 0, 53, 16, false);
            m_pFlameyAnimTilemap[FLAMEY_ANIM_BLINK] = new AnimatingTileMap(m_pFlameyTilemap[FLAMEY_ANIM_BLINK], 0, 17, 16, false);
            m_pFlameyAnimTilemap[FLAMEY_ANIM_MOVE] = new AnimatingTileMap(m_pFlameyTilemap[FLAMEY_ANIM_MOVE], 0, 26, 16, false);

            m_pFlameFrameAnimTilemap[0] = new AnimatingTileMap(m_pFlameFrameTilemap, 0, 17, 16, true);
            m_pFlameFrameAnimTilemap[1] = new AnimatingTileMap(m_pFlameFrameTilemapShort, 0, 17, 16, true);
            m_pFlameFrameAnimTilemap[2] = new AnimatingTileMap(m_pFlameFrameTilemap, 0, 17, 16, true);
            m_pFlameFrameAnimTilemap[3] = new AnimatingTileMap(m_pFlameFrameTilemapShort, 0, 17, 16, true);

        }
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
        }
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
        }
        public override void InitPhantomSprites()
        {
            // Flamey sprites all share one position and start invisible. RenderFlamey shows the
            // current one and hides the one it leaves.
            base.InitPhantomSprites();
            m_pFlameySprite[FLAMEY_ANIM_IDLE] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_IDLE]);
            m_pFlameySprite[FLAMEY_ANIM_WAVE] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_WAVE]);
            m_pFlameySprite[FLAMEY_ANIM_YUHU] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_YUHU]);
            m_pFlameySprite[FLAMEY_ANIM_POOF_OUT] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_POOF_OUT]);
            m_pFlameySprite[FLAMEY_ANIM_POOF_IN] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_POOF_IN]);
            m_pFlameySprite[FLAMEY_ANIM_JUMP] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_JUMP]);
            m_pFlameySprite[FLAMEY_ANIM_WOOP] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_WOOP]);
            m_pFlameySprite[FLAMEY_ANIM_BLAST] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_BLAST]);
            m_pFlameySprite[FLAMEY_ANIM_BOW] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_BOW]);
            m_pFlameySprite[FLAMEY_ANIM_SHOW_WIN] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_SHOW_WIN]);
            m_pFlameySprite[FLAMEY_ANIM_THUMBS_UP] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_THUMBS_UP]);
            m_pFlameySprite[FLAMEY_ANIM_POINT] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_POINT]);
            m_pFlameySprite[FLAMEY_ANIM_BLINK] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_BLINK]);
            m_pFlameySprite[FLAMEY_ANIM_MOVE] = new PhantomSprite(m_pFlameyAnimTilemap[FLAMEY_ANIM_MOVE]);

            for (int i = 0; i < 14; i++)
            {
                m_pFlameySprite[i].SetMidPosition(0.765625f, 0.12986112f);
                m_pFlameySprite[i].SetFadeLevel(0.0f);
            }

            m_pTitleInfoSprite[0] = new PhantomSprite(m_pTitleInfoTexture[0]);
            m_pTitleInfoSprite[1] = new PhantomSprite(m_pTitleInfoTexture[1]);
            m_pTitleInfoSprite[2] = new PhantomSprite(m_pTitleInfoTexture[2]);
            m_pTitleInfoSprite[0].SetFadeLevel(0.0f);
            m_pTitleInfoSprite[1].SetFadeLevel(0.0f);
            m_pTitleInfoSprite[2].SetFadeLevel(0.0f);
            m_pTitleInfoSprite[0].SetMidPosition(0.49765626f, 0.17430556f);
            m_pTitleInfoSprite[1].SetMidPosition(0.47460938f, 0.07083333f);
            m_pTitleInfoSprite[2].SetMidPosition(0.46953124f, 0.16319445f);
            // Intro sequence: after 250 ms, header 1 fades in over 100 ms and grows from 0 to full
            // size over 500 ms. Header 0 grows to 1.1 over 450 ms, then settles back to 1.0 over
            // 50 ms from 250 + 450 = 700 ms. Header 2 gets no queued fade here, so it stays hidden
            // at start.
            m_pTitleInfoSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.0f, 100);
            m_pTitleInfoSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.0f, 100);
            m_pTitleInfoSprite[1].QueueScale(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.0f, 500);
            m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.1f, 450);
            m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS() + 700, 1.1f, 1.0f, 50);

            m_pFlameFrameSprite[0] = new PhantomSprite(m_pFlameFrameAnimTilemap[0]);
            m_pFlameFrameSprite[1] = new PhantomSprite(m_pFlameFrameAnimTilemap[1]);
            m_pFlameFrameSprite[2] = new PhantomSprite(m_pFlameFrameAnimTilemap[2]);
            m_pFlameFrameSprite[3] = new PhantomSprite(m_pFlameFrameAnimTilemap[3]);

            m_pFlameFrameSprite[0].SetFadeLevel(0.0f);
            m_pFlameFrameSprite[1].SetFadeLevel(0.0f);
            m_pFlameFrameSprite[2].SetFadeLevel(0.0f);
            m_pFlameFrameSprite[3].SetFadeLevel(0.0f);

            // Each strip is turned a further 90 degrees, so one horizontal strip texture covers
            // all four edges.
            m_pFlameFrameSprite[0].SetRotation(0.0f);
            m_pFlameFrameSprite[1].SetRotation(90.0f);
            m_pFlameFrameSprite[2].SetRotation(180.0f);
            m_pFlameFrameSprite[3].SetRotation(270.0f);

            // Pixel centres on the 1280x720 screen, converted to fractions. The horizontal strips
            // sit at x 640 with y 593 and y 31; the side strips sit at x 182 and x 1098, which are
            // 640 minus and plus 458.
            m_pFlameFrameSprite[0].SetMidPosition(640f / FULLSCREEN_SPRITE_WIDTH, 593f / FULLSCREEN_SPRITE_HEIGHT);
            m_pFlameFrameSprite[1].SetMidPosition(182f / FULLSCREEN_SPRITE_WIDTH, 315f / FULLSCREEN_SPRITE_HEIGHT);
            m_pFlameFrameSprite[2].SetMidPosition(640f / FULLSCREEN_SPRITE_WIDTH, 31f / FULLSCREEN_SPRITE_HEIGHT);
            m_pFlameFrameSprite[3].SetMidPosition(1098f / FULLSCREEN_SPRITE_WIDTH, 315f / FULLSCREEN_SPRITE_HEIGHT);

            // Strip 0 is the one strip made visible and animated here. Strips 1 to 3 are faded in
            // when a respin or free spins begin.
            m_pFlameFrameSprite[0].SetFadeLevel(1.0f);
            m_pFlameFrameSprite[0].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

            m_pRemainingSpinSprite = new PhantomSprite(m_pRemainingSpinTexture);
            m_pRemainingSpinSprite.SetFadeLevel(0.0f);
            m_pRemainingSpinSprite.SetMidPosition(0.540625f, 0.2f);

            m_pRemainingSpinTextSprite = new PhantomSprite(string.Empty, torvovanHHSJMessageFont);
            m_pRemainingSpinTextSprite.SetFadeLevel(0.0f);
            m_pRemainingSpinTextSprite.SetMidPosition(0.4296875f, 0.14444445f);
            // Right/top alignment anchors the end of the number, so added digits extend it to the
            // left of that point.
            m_pRemainingSpinTextSprite.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_RIGHT | PhantomText.PHANTOM_TEXT_ALIGN_TOP);
            m_pRemainingSpinTextSprite.SetScale(1.2f);

            // All three frames share one position and overlay each other; fade levels decide which
            // one is seen.
            m_pRespinBannerSprite[0] = new PhantomSprite(m_pRespinBannerTexture[0]);
            m_pRespinBannerSprite[1] = new PhantomSprite(m_pRespinBannerTexture[1]);
            m_pRespinBannerSprite[2] = new PhantomSprite(m_pRespinBannerTexture[2]);
            m_pRespinBannerSprite[0].SetFadeLevel(0.0f);
            m_pRespinBannerSprite[1].SetFadeLevel(0.0f);
            m_pRespinBannerSprite[2].SetFadeLevel(0.0f);
            m_pRespinBannerSprite[0].SetMidPosition(0.49296874f, 0.13194445f);
            m_pRespinBannerSprite[1].SetMidPosition(0.49296874f, 0.13194445f);
            m_pRespinBannerSprite[2].SetMidPosition(0.49296874f, 0.13194445f);

            m_pCreditsWonSprite = new PhantomSprite(m_pCreditsWonTexture);
            m_pCreditsWonSprite.SetFadeLevel(0.0f);
            m_pCreditsWonSprite.SetMidPosition(0.540625f, 0.2f);

            m_pCreditsWonTextSprite = new PhantomSprite(string.Empty, torvovanHHSJMessageFont);
            m_pCreditsWonTextSprite.SetFadeLevel(0.0f);
            m_pCreditsWonTextSprite.SetMidPosition(0.540625f, 0.097222224f);
            m_pCreditsWonTextSprite.SetScale(0.8f);

            for (int i = 0; i < 3; i++)
            {
                m_pRetriggerBannerSprite[i] = new PhantomSprite(m_pRetriggerBannerTexture[i]);
                m_pRetriggerBannerSprite[i].SetFadeLevel(0.0f);
                m_pRetriggerBannerSprite[i].SetMidPosition(0.49765626f, 0.14375f);
            }


            m_pWildPayBannerSprite = new PhantomSprite(m_pWildPayBannerTexture);
            m_pWildPayBannerSprite.SetFadeLevel(0.0f);
            m_pWildPayBannerSprite.SetMidPosition(0.5179688f, 0.097222224f);

            // The button and highlight overlap exactly, at the same position and scale, so fading
            // the highlight on and off makes the button appear to pulse.
            m_pBonusStartButtonSprite = new PhantomSprite(m_pBonusStartButtonTexture);
            m_pBonusStartButtonMOSprite = new PhantomSprite(m_pBonusStartButtonMOTexture);
            m_pBonusStartButtonSprite.SetFadeLevel(0.0f);
            m_pBonusStartButtonMOSprite.SetFadeLevel(0.0f);
            m_pBonusStartButtonSprite.SetMidPosition(0.52f, 0.4f);
            m_pBonusStartButtonMOSprite.SetMidPosition(0.52f, 0.4f);
            m_pBonusStartButtonSprite.SetScale(1.8f);
            m_pBonusStartButtonMOSprite.SetScale(1.8f);

            for (int i = 0; i < 5; i++)
            {
                symbolBlinkSprite[i] = new PhantomSprite(symbolBlinkTexture);
                symbolBlinkSprite[i].SetFadeLevel(0.0f);
            }
        }
        public override void InitButtons()
        {
            base.InitButtons();
        }
        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
        }
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
        }
        //*** GAME SPECIFIC
        //INIT
        public override void InitMathModel()
        {
            // Builds a 248-entry lookup from the math model's symbol codes to this game's symbol
            // ids and hands it to the model before InitMathVars. Twelve codes are assigned (0, 8
            // to 17 and 42); every other entry keeps the int default of 0, which equals
            // JACKPOT_COMET_SYMBOL_BONUS.
            base.InitMathModel();
            int[] imageIndices = new int[248];
            imageIndices[0] = JACKPOT_COMET_SYMBOL_WILD;
            imageIndices[8] = JACKPOT_COMET_SYMBOL_JACKPOT;
            imageIndices[9] = JACKPOT_COMET_SYMBOL_SEVEN;
            imageIndices[10] = JACKPOT_COMET_SYMBOL_PURPLE_PLANET;
            imageIndices[11] = JACKPOT_COMET_SYMBOL_SUN;
            imageIndices[12] = JACKPOT_COMET_SYMBOL_BLUE_PLANET;
            imageIndices[13] = JACKPOT_COMET_SYMBOL_CHERRY;
            imageIndices[14] = JACKPOT_COMET_SYMBOL_BAR;
            imageIndices[15] = JACKPOT_COMET_SYMBOL_LEMON;
            imageIndices[16] = JACKPOT_COMET_SYMBOL_LIME;
            imageIndices[17] = JACKPOT_COMET_SYMBOL_PLUM;
            imageIndices[42] = JACKPOT_COMET_SYMBOL_BONUS;

            mathModel.SetSymbolImageIndices(imageIndices);
            mathModel.InitMathVars();
        }
        /// <summary>
        /// InitSymbolPays and InitReelProbs both call into mathModel, so it must be assigned before
        /// Init runs. InitReelProbs also passes slotReels to the model, which is why it follows
        /// InitReels.
        /// </summary>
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
        /// Re-attaches every animating tile map to the tile map fields built in
        /// InitPhantomTileMaps, using the same pairing: flame strips 0 and 2 long, 1 and 3 short.
        /// The bounds 12 and 14 must match the array sizes.
        /// </summary>
        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();

            for (int i = 0; i < 12; i++)
            {
                animatingSymbols[i].SetPhantomTileMap(m_pStaticSymbols, null);
            }

            for (int i = 0; i < 14; i++)
            {
                m_pFlameyAnimTilemap[i].SetPhantomTileMap(m_pFlameyTilemap[i]);
            }

            m_pFlameFrameAnimTilemap[0].SetPhantomTileMap(m_pFlameFrameTilemap);
            m_pFlameFrameAnimTilemap[1].SetPhantomTileMap(m_pFlameFrameTilemapShort);
            m_pFlameFrameAnimTilemap[2].SetPhantomTileMap(m_pFlameFrameTilemap);
            m_pFlameFrameAnimTilemap[3].SetPhantomTileMap(m_pFlameFrameTilemapShort);
        }
        /// <summary>
        /// Re-attaches each sprite to its animating tile map, texture or font, going through the
        /// same sprite groups that InitPhantomSprites creates.
        /// </summary>
        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();

            for (int i = 0; i < 14; i++)
            {
                m_pFlameySprite[i].SetAnimatingTileMap(m_pFlameyAnimTilemap[i]);
            }

            for (int i = 0; i < 3; i++)
            {
                m_pTitleInfoSprite[i].SetPhantomTexture(m_pTitleInfoTexture[i]);
            }

            for (int i = 0; i < 4; i++)
            {
                m_pFlameFrameSprite[i].SetAnimatingTileMap(m_pFlameFrameAnimTilemap[i]);
            }

            m_pRemainingSpinSprite.SetPhantomTexture(m_pRemainingSpinTexture);
            m_pRemainingSpinTextSprite.SetFont(torvovanHHSJMessageFont);

            for (int i = 0; i < 3; i++)
            {
                m_pRespinBannerSprite[i].SetPhantomTexture(m_pRespinBannerTexture[i]);
            }

            m_pCreditsWonSprite.SetPhantomTexture(m_pCreditsWonTexture);
            m_pCreditsWonTextSprite.SetFont(torvovanHHSJMessageFont);

            for (int i = 0; i < 3; i++)
            {
                m_pRetriggerBannerSprite[i].SetPhantomTexture(m_pRetriggerBannerTexture[i]);
            }

            m_pWildPayBannerSprite.SetPhantomTexture(m_pWildPayBannerTexture);
            m_pBonusStartButtonSprite.SetPhantomTexture(m_pBonusStartButtonTexture);
            m_pBonusStartButtonMOSprite.SetPhantomTexture(m_pBonusStartButtonMOTexture);

            for (int i = 0; i < 5; i++)
            {
                symbolBlinkSprite[i].SetPhantomTexture(symbolBlinkTexture);
            }
        }
        /// <summary>
        /// Also flushes the asset bundle that InitAssetBundles stored, so bundle must have been set
        /// before this is called.
        /// </summary>
        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
            bundle.Flush();
        }
        /// <summary>
        /// Stores the version-control keyword string and logs the last-change text at TRIVIAL debug
        /// level.
        /// </summary>
        protected override void InitRevInfo()
        {
            revKeywordSubstitionIdString = "$Id: JackpotCometSlotGame.cs 10932 2013-04-17 14:31:52Z builder $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }
        /// <summary>
        /// After the base setup, ranks eight symbols 0 to 7 in this order: WILD, JACKPOT, SEVEN,
        /// PURPLE_PLANET, BLUE_PLANET, SUN, CHERRY, BAR. LEMON, LIME, PLUM and BONUS get no rank
        /// here. The model then fills symbolPays.
        /// </summary>
        public override void InitSymbolPays()
        {
            base.InitSymbolPays();

            iSymbolRank[JACKPOT_COMET_SYMBOL_WILD] = 0;
            iSymbolRank[JACKPOT_COMET_SYMBOL_JACKPOT] = 1;
            iSymbolRank[JACKPOT_COMET_SYMBOL_SEVEN] = 2;
            iSymbolRank[JACKPOT_COMET_SYMBOL_PURPLE_PLANET] = 3;
            iSymbolRank[JACKPOT_COMET_SYMBOL_BLUE_PLANET] = 4;
            iSymbolRank[JACKPOT_COMET_SYMBOL_SUN] = 5;
            iSymbolRank[JACKPOT_COMET_SYMBOL_CHERRY] = 6;
            iSymbolRank[JACKPOT_COMET_SYMBOL_BAR] = 7;


            mathModel.InitSymbolPays(symbolPays);
        }
        //* REELS
        public override void InitReelProbs()
        {
            // The base setup runs first, then the model fills each reel's probabilities from the
            // slotReels array.
            base.InitReelProbs();
            mathModel.InitReelProbs(slotReels);
        }
        //SOUND
        public override PhantomSample GetStoryboardMusicFilename()
        {
            // Random.Range with int bounds excludes the upper bound, so each call picks
            // sampleNorvaTix[0], [1] or [2].
            return sampleNorvaTix[UnityEngine.Random.Range(0, 3)];
        }
        public override PhantomSample GetFreeSpinMusicSoundFilename()
        {
            return HHSJ_FREESPIN_MUSICSample;
        }
        //GAME
        public override void ResetSpinBasedVariables()
        {
            // Clears pending blink fades and hides all five blink sprites, so a blink left over
            // from the previous spin or bonus does not carry into the new spin.
            for (int i = 0; i < 5; i++)
            {
                symbolBlinkSprite[i].ClearActionsQueue();
                symbolBlinkSprite[i].SetFadeLevel(0.0f);
            }
        }
        public override int GetWildSymbol()
        {
            return JACKPOT_COMET_SYMBOL_WILD;
        }
        /// <summary>
        /// The bonus symbol is both the scatter and the free-spin symbol, so scatter pays and bonus
        /// triggers count the same symbol.
        /// </summary>
        public override int GetScatterSymbol()
        {
            return JACKPOT_COMET_SYMBOL_BONUS;
        }
        public override int GetFreeSpinSymbol()
        {
            return JACKPOT_COMET_SYMBOL_BONUS;
        }
        /// <summary>
        /// LEMON is id 11, the highest id, which matches the 12 symbols reported by GetSymbolCount.
        /// </summary>
        public override int GetLastSymbol()
        {
            return JACKPOT_COMET_SYMBOL_LEMON;
        }
        public override int GetSymbolCount()
        {
            return JACKPOT_COMET_SYMBOL_MAX_SYMBOL_ENUM;
        }
        /// <summary>
        /// After the base works out payline wins, any win above zero re-plays the header pop-in if
        /// the relevant header is hidden and queues a Flamey celebration for RenderFlamey. With the
        /// feature on, headers 1 and 2 are used; with it off, headers 1 and 0.
        /// </summary>
        public override void DoPaylinePayouts()
        {
            base.DoPaylinePayouts();

            if (GetTotalWinAmount() > 0)
            {
                if (TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive)
                {
                    // The pop-in restarts only when header 2 is fully hidden, so a win while it is
                    // showing does not restart the animation.
                    if (m_pTitleInfoSprite[2].GetFadeLevel() == 0.0f)
                    {
                        m_pTitleInfoSprite[0].SetFadeLevel(0.0f);
                        m_pTitleInfoSprite[1].SetFadeLevel(0.0f);
                        m_pTitleInfoSprite[2].SetFadeLevel(0.0f);
                        m_pTitleInfoSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 100);
                        m_pTitleInfoSprite[1].QueueScale(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 500);
                        m_pTitleInfoSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 100);
                        m_pTitleInfoSprite[2].QueueScale(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.1f, 450);
                        m_pTitleInfoSprite[2].QueueScale(PhantomUtil.PhantomGetTimeMS() + 450, 1.1f, 1.0f, 50);
                    }

                    // Integer Range(0, 10) gives 0 to 9. JUMP comes on 0 to 2 (30%), SHOW_WIN on 3
                    // to 4 (20%), WOOP on 5 to 6 (20%) and THUMBS_UP on 7 to 9 (30%).
                    switch (UnityEngine.Random.Range(0, 10))
                    {
                        case 0:
                            m_iNextFlameyAnim = FLAMEY_ANIM_JUMP;
                            break;
                        case 1:
                            m_iNextFlameyAnim = FLAMEY_ANIM_JUMP;
                            break;
                        case 2:
                            m_iNextFlameyAnim = FLAMEY_ANIM_JUMP;
                            break;
                        case 3:
                            m_iNextFlameyAnim = FLAMEY_ANIM_SHOW_WIN;
                            break;
                        case 4:
                            m_iNextFlameyAnim = FLAMEY_ANIM_SHOW_WIN;
                            break;
                        case 5:
                            m_iNextFlameyAnim = FLAMEY_ANIM_WOOP;
                            break;
                        case 6:
                            m_iNextFlameyAnim = FLAMEY_ANIM_WOOP;
                            break;
                        case 7:
                            m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
                            break;
                        case 8:
                            m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
                            break;
                        case 9:
                            m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
                            break;
                    }

                    // A win above 20 times the paylines bet overrides the pick with BOW. For
                    // example, 2 per line on 20 lines gives 20 * 2 * 20 = 800, so a win of 801
                    // triggers the bow. The 20L makes the product a long.
                    if (GetTotalWinAmount() > (20L * m_iBetPerLine * m_iPaylinesBetCount))
                    {
                        m_iNextFlameyAnim = FLAMEY_ANIM_BOW;
                    }
                }
                else
                {
                    if (m_pTitleInfoSprite[0].GetFadeLevel() == 0.0f)
                    {
                        m_pTitleInfoSprite[0].SetFadeLevel(0.0f);
                        m_pTitleInfoSprite[1].SetFadeLevel(0.0f);
                        m_pTitleInfoSprite[2].SetFadeLevel(0.0f);
                        m_pTitleInfoSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 100);
                        m_pTitleInfoSprite[1].QueueScale(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 500);
                        m_pTitleInfoSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 100);
                        m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.1f, 450);
                        m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS() + 450, 1.1f, 1.0f, 50);
                    }

                    // Outside free spins, draws 0 to 3 (40%) ask for POINT, except while POOF_OUT
                    // is the current clip, when nothing is picked so the pending POOF_IN stays.
                    // During free spins, play always takes the random branch below.
                    if ((UnityEngine.Random.Range(0, 10) < 4) && !m_bDoingFreeSpins)
                    {
                        if (m_iCurrentFlameyAnim != FLAMEY_ANIM_POOF_OUT)
                        {
                            m_iNextFlameyAnim = FLAMEY_ANIM_POINT;
                        }
                    }
                    else
                    {

                        // The same 30/20/20/30 split and BOW threshold as in the feature branch
                        // above.
                        switch (UnityEngine.Random.Range(0, 10))
                        {
                            case 0:
                                m_iNextFlameyAnim = FLAMEY_ANIM_JUMP;
                                break;
                            case 1:
                                m_iNextFlameyAnim = FLAMEY_ANIM_JUMP;
                                break;
                            case 2:
                                m_iNextFlameyAnim = FLAMEY_ANIM_JUMP;
                                break;
                            case 3:
                                m_iNextFlameyAnim = FLAMEY_ANIM_SHOW_WIN;
                                break;
                            case 4:
                                m_iNextFlameyAnim = FLAMEY_ANIM_SHOW_WIN;
                                break;
                            case 5:
                                m_iNextFlameyAnim = FLAMEY_ANIM_WOOP;
                                break;
                            case 6:
                                m_iNextFlameyAnim = FLAMEY_ANIM_WOOP;
                                break;
                            case 7:
                                m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
                                break;
                            case 8:
                                m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
                                break;
                            case 9:
                                m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
                                break;
                        }

                        if (GetTotalWinAmount() > (20L * m_iBetPerLine * m_iPaylinesBetCount))
                        {
                            m_iNextFlameyAnim = FLAMEY_ANIM_BOW;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Nothing is queued before payouts; the respin and free spins are queued in
        /// AddPostPayBonusRoundsToQueue and, after a respin, in UpdateBonus.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
        {
            //EMPTY
        }
        /// <summary>
        /// Counts bonus symbols on the reels and queues the follow-up. With the feature on, 2 to 4
        /// queue the respin and 5 queue 15 free spins, or add 8 during free spins. With it off, 3
        /// or more queue 8 free spins, or add 8 during free spins. With bTestFreeSpins set and no
        /// free spins running, neither mode queues a free-spin round.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
        {


            if (TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive)
            {
                int scatterCount = GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol());

                // The respin case. UpdateBonus later holds the reels that show the bonus symbol
                // and spins the rest.
                if ((scatterCount >= 2) && (scatterCount < 5))
                {
                    BonusInformation newBonusInfo = new BonusInformation();
                    newBonusInfo.bNeedsToShowPaylineInfo = false;
                    // Allows 2000 ms to show the trigger and 2000 ms to leave it, both cut to 10
                    // ms when instant spins are on.
                    newBonusInfo.fTimeToShowTriggered = 2000f;
                    newBonusInfo.fTimeToTransitionOutOf = 2000f;
                    if (bInstaSpinsEnabled)
                    {
                        newBonusInfo.fTimeToShowTriggered = 10f;
                        newBonusInfo.fTimeToTransitionOutOf = 10f;
                    }
                    // Queued as a plain BONUS with no payout task queue and no payout events.
                    // InitBonus and UpdateBonus recognise it by JACKPOT_COMET_BONUS_RESPIN.
                    newBonusInfo.eTaskType = BonusRoundTasks.BONUS;
                    newBonusInfo.iUniqueID = JACKPOT_COMET_BONUS_RESPIN;
                    newBonusInfo.m_bUsePayoutTaskQueue = false;
                    newBonusInfo.bAddPaylinePayoutsEvent = false;
                    newBonusInfo.bAddScatterPayoutsEvent = false;
                    newBonusInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                    newBonusInfo.line.AddWinningSymbol(GetFreeSpinSymbol());
                    newBonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    // Marks every cell that holds the bonus symbol. Rows run from 1 to the row
                    // count for m_eSlotType, the same numbering GetSymbolImageIndex uses.
                    for (int i = 0; i < 5; i++)
                    {
                        for (int j = 1; j < (SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1); j++)
                        {
                            if (GetSymbolImageIndex(i, j) == GetFreeSpinSymbol())
                            {
                                newBonusInfo.line.AddSymbolOfInterest(i, j);
                            }
                        }
                    }

                    AddBonusToQueue(newBonusInfo, pQueue);
                }
                else if (scatterCount == 5)
                {

                    // With the feature on, a fresh free-spin round needs all five bonus symbols.
                    if ((!m_bDoingFreeSpins) && (!bTestFreeSpins))
                    {
                        BonusInformation newBonusInfo = new BonusInformation();
                        newBonusInfo.bNeedsToShowPaylineInfo = false;
                        newBonusInfo.fTimeToShowTriggered = 2000f;
                        newBonusInfo.fTimeToTransitionOutOf = 2000f;
                        if (bInstaSpinsEnabled)
                        {
                            newBonusInfo.fTimeToShowTriggered = 10f;
                            newBonusInfo.fTimeToTransitionOutOf = 10f;
                        }
                        newBonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
                        newBonusInfo.iUniqueID = JACKPOT_COMET_BONUS_FREE_SPINS;
                        // 15 free spins with the feature on, against 8 with it off.
                        newBonusInfo.iFreeSpinCount = 15;
                        newBonusInfo.m_bUsePayoutTaskQueue = true;
                        newBonusInfo.bAddPaylinePayoutsEvent = true;
                        newBonusInfo.bAddScatterPayoutsEvent = true;
                        newBonusInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                        newBonusInfo.line.AddWinningSymbol(GetFreeSpinSymbol());
                        newBonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                        AddBonusToQueue(newBonusInfo, pQueue);
                        //*** We need to do payouts for the spin that got us free spins first *** //
                        BonusInformation newBonusInfoPayout = new BonusInformation();
                        newBonusInfoPayout.eTaskType = BonusRoundTasks.PAYOUT;
                        newBonusInfoPayout.bAddPaylinePayoutsEvent = false;
                        newBonusInfoPayout.bAddScatterPayoutsEvent = false;
                        newBonusInfoPayout.bAddBonusOnlyPayoutEvent = true;
                        AddBonusToQueue(newBonusInfoPayout, pQueue);
                    }
                    else if (m_bDoingFreeSpins)
                    {
                        // A retrigger during free spins. The spin counter fades out, frame 0 of
                        // the retrigger banner shows from 250 ms to 3500 ms, and frame 1 blinks on
                        // at 1000 ms and 2000 ms. The counter then fades back in at 3500 ms.
                        m_pRemainingSpinSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 250);
                        m_pRemainingSpinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 250);
                        if (!bInstaSpinsEnabled)
                        {
                            m_pRetriggerBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0f, 1f, 500);
                            m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000, 0f, 1f, 250);
                            m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1500, 1f, 0f, 250);
                            m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 2000, 0f, 1f, 250);
                            m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 2500, 1f, 0f, 250);
                            m_pRetriggerBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 3000, 1f, 0f, 500);

                            m_pRemainingSpinSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3500, 0f, 1f, 250);
                            m_pRemainingSpinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3500, 0f, 1f, 250);
                        }
                        // A retrigger adds 8 spins, whether the feature is on or off.
                        m_iNumberOfFreeSpins += 8;
                    }
                }
            }
            else
            {
                if (GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) >= 3)
                {

                    if ((!m_bDoingFreeSpins) && (!bTestFreeSpins))
                    {
                        BonusInformation newBonusInfo = new BonusInformation();
                        newBonusInfo.bNeedsToShowPaylineInfo = false;
                        newBonusInfo.fTimeToShowTriggered = 2000f;
                        newBonusInfo.fTimeToTransitionOutOf = 2000f;
                        if (bInstaSpinsEnabled)
                        {
                            newBonusInfo.fTimeToShowTriggered = 10f;
                            newBonusInfo.fTimeToTransitionOutOf = 10f;
                            // Instant spins skip the start button, so the press is recorded here
                            // as well as in InitFreeSpinsTriggered.
                            bPressedStartButton = true;
                        }
                        newBonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
                        newBonusInfo.iUniqueID = JACKPOT_COMET_BONUS_FREE_SPINS;
                        newBonusInfo.iFreeSpinCount = 8;
                        newBonusInfo.m_bUsePayoutTaskQueue = true;
                        // Unlike the 15-spin trigger, this round adds scatter payout events but no
                        // payline payout events.
                        newBonusInfo.bAddPaylinePayoutsEvent = false;
                        newBonusInfo.bAddScatterPayoutsEvent = true;
                        newBonusInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                        newBonusInfo.line.AddWinningSymbol(GetFreeSpinSymbol());
                        newBonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                        AddBonusToQueue(newBonusInfo, pQueue);
                        //*** We need to do payouts for the spin that got us free spins first *** //
                        BonusInformation newBonusInfoPayout = new BonusInformation();
                        newBonusInfoPayout.eTaskType = BonusRoundTasks.PAYOUT;
                        newBonusInfoPayout.bAddPaylinePayoutsEvent = false;
                        newBonusInfoPayout.bAddScatterPayoutsEvent = false;
                        newBonusInfoPayout.bAddBonusOnlyPayoutEvent = true;
                        AddBonusToQueue(newBonusInfoPayout, pQueue);
                    }
                    else if (m_bDoingFreeSpins)
                    {

                        m_pRemainingSpinSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 250);
                        m_pRemainingSpinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 250);
                        if (!bInstaSpinsEnabled)
                        {
                            m_pRetriggerBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0f, 1f, 500);
                            m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000, 0f, 1f, 250);
                            m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1500, 1f, 0f, 250);
                            m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 2000, 0f, 1f, 250);
                            m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 2500, 1f, 0f, 250);
                            m_pRetriggerBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 3000, 1f, 0f, 500);

                            m_pRemainingSpinSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3500, 0f, 1f, 250);
                            m_pRemainingSpinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3500, 0f, 1f, 250);
                        }
                        m_iNumberOfFreeSpins += 8;
                    }

                }
            }
        }

        //INTERIM BONUS GAME
        public override void InitBonus()
        {

            // On entering the respin, this blinks the bonus symbols and clears winning lines.
            // Unless instant spins are on, it also swaps the headers for the respin banner, fades
            // in side strips 1 to 3 and queues Flamey's BLAST. UpdateBonus waits 1000 ms from the
            // m_fStateUpdateTimer set here, but does not wait on it with instant spins.
            if (GetCurrentBonusID() == JACKPOT_COMET_BONUS_RESPIN)
            {
                BlinkSymbols(GetFreeSpinSymbol());
                ClearWinningLines();
                if (!bInstaSpinsEnabled)
                {
                    m_pTitleInfoSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0f, 250);
                    m_pTitleInfoSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0f, 250);
                    m_pTitleInfoSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0f, 250);
                    // Banner frame 0 fades in at 750 ms and frame 1 at 1000 ms; UpdateBonus keeps
                    // frame 1 blinking after that.
                    m_pRespinBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 750, 0f, 1f, 250);
                    m_pRespinBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000, 0f, 1f, 333.3f);
                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();

                    m_pFlameFrameSprite[1].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                    m_pFlameFrameSprite[2].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                    m_pFlameFrameSprite[3].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

                    // Strips 1 and 3 fade in at 725 ms and strip 2 at 625 ms, each over 250 ms.
                    m_pFlameFrameSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 725, 0.0f, 1.0f, 250);
                    m_pFlameFrameSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS() + 625, 0.0f, 1.0f, 250);
                    m_pFlameFrameSprite[3].QueueFade(PhantomUtil.PhantomGetTimeMS() + 725, 0.0f, 1.0f, 250);

                    // The current clip's queued actions are cleared so they no longer hold back
                    // RenderFlamey's switch to BLAST.
                    m_pFlameySprite[m_iCurrentFlameyAnim].ClearActionsQueue();
                    m_iNextFlameyAnim = FLAMEY_ANIM_BLAST;
                    m_pSampleBonusTrans.Play();
                }

            }
        }
        /// <summary>
        /// Handles the respin bonus only. It keeps the banner blinking and starts the respin once.
        /// When every reel has stopped, it queues a payout and, if enough bonus symbols landed,
        /// either free spins or a retrigger, then plays the end sound and restores the headers.
        /// </summary>
        public override void UpdateBonus()
        {
            if (GetCurrentBonusID() == JACKPOT_COMET_BONUS_RESPIN)
            {
                // When frame 1 has no pending action, a fade in the opposite direction is queued.
                // A dark frame fades in 500 ms later and a lit frame fades out 250 ms later, each
                // over 333.3 ms, which gives a steady blink.
                if (m_pRespinBannerSprite[1].ActionsComplete())
                {
                    if (m_pRespinBannerSprite[1].GetFadeLevel() == 0.0f)
                    {
                        m_pRespinBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 500, 0.0f, 1.0f, 333.3f);
                    }
                    if (m_pRespinBannerSprite[1].GetFadeLevel() == 1.0f)
                    {
                        m_pRespinBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 1.0f, 0.0f, 333.3f);
                    }
                }

                // Waits until 1000 ms after the timer set in InitBonus, or not at all with instant
                // spins. bDoneHotHotRespin keeps this block to a single run.
                if (((m_fStateUpdateTimer + 1000.0f) < PhantomUtil.PhantomGetTimeMS()) || bInstaSpinsEnabled)
                {
                    if (!bDoneHotHotRespin)
                    {
                        int firstSpinningReelIndex = -1;

                        // Announces the respin as a spin. PaidForSpin() returns false while the
                        // respin is the current bonus, so the free flag in this event is true.
                        SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxBet(), m_bDoingFreeSpins || !PaidForSpin(), GetTotalFeatureBet(), m_iLinesPerBet));
                        for (int i = 0; i < 5; i++)
                        {
                            // Only reels without a bonus symbol spin. For example, with bonus
                            // symbols on reels 1 and 3, reels 0, 2 and 4 spin and reels 1 and 3
                            // are held and marked not OK to stop. UpdateGameObjects decides when
                            // each reel may stop.
                            if (GetNumberOfSymbolsOnReel(i, GetFreeSpinSymbol(), false) == 0)
                            {
                                if (!bInstaSpinsEnabled)
                                {
                                    // GetNorvaTixDuration adds 2500 ms here because the current
                                    // bonus is the respin.
                                    slotReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS(), GetNorvaTixDuration(i), GetNewReelStop(i), NorvaTixDirections.FORWARDS);
                                }
                                else
                                {
                                    // Instant spins jump straight to the new stop without
                                    // animating.
                                    slotReels[i].SetReelPosition(GetNewReelStop(i));
                                }
                                if (firstSpinningReelIndex == -1)
                                {
                                    firstSpinningReelIndex = i;
                                }
                            }
                            else
                            {
                                slotReels[i].SetOKToStopSpinning(false);
                            }
                        }
                        m_pSampleRespinMusic.Play();

                        bDoneHotHotRespin = true;
                    }
                }

                // bStillSpinning becomes true if any of the five reels reports IsSpinning.
                bool bStillSpinning = false;
                for (int i = 0; i < 5; i++)
                {
                    if (slotReels[i].IsSpinning())
                    {
                        bStillSpinning = true;
                    }
                }

                // Settles the respin once it has been issued and no reel is spinning.
                if (bDoneHotHotRespin && (!bStillSpinning))
                {
                    BonusInformation newBonusInfo = new BonusInformation();

                    // Three or more bonus symbols after the respin. A first trigger queues a
                    // payout, 15 free spins that mark the bonus cells, and a bonus-only payout.
                    // During free spins it becomes a retrigger of 8 plus a normal payout. In test
                    // mode with no free spins running, only a payout is queued.
                    if (GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) >= 3)
                    {
                        if ((!m_bDoingFreeSpins) && (!bTestFreeSpins))
                        {
                            newBonusInfo.eTaskType = BonusRoundTasks.PAYOUT;
                            newBonusInfo.bAddPaylinePayoutsEvent = true;
                            newBonusInfo.bAddScatterPayoutsEvent = true;
                            AddBonusToQueue(newBonusInfo, GetRelevantTaskQueue());

                            BonusInformation freeSpinBonusInfo = new BonusInformation();
                            freeSpinBonusInfo.bNeedsToShowPaylineInfo = false;
                            // The show time is zero, so UpdateFreeSpinsTriggeredState waits only
                            // on the start press and the end of the outro sound.
                            freeSpinBonusInfo.fTimeToShowTriggered = 0.0f;
                            freeSpinBonusInfo.fTimeToTransitionOutOf = 2000f;
                            freeSpinBonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
                            freeSpinBonusInfo.iUniqueID = JACKPOT_COMET_BONUS_FREE_SPINS;
                            freeSpinBonusInfo.iFreeSpinCount = 15;
                            freeSpinBonusInfo.m_bUsePayoutTaskQueue = true;
                            freeSpinBonusInfo.bAddPaylinePayoutsEvent = false;
                            freeSpinBonusInfo.bAddScatterPayoutsEvent = false;
                            freeSpinBonusInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                            freeSpinBonusInfo.line.AddWinningSymbol(GetFreeSpinSymbol());
                            freeSpinBonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                            for (int i = 0; i < 5; i++)
                            {
                                for (int j = 1; j < (SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1); j++)
                                {
                                    if (GetSymbolImageIndex(i, j) == GetFreeSpinSymbol())
                                    {
                                        freeSpinBonusInfo.line.AddSymbolOfInterest(i, j);
                                    }
                                }
                            }
                            AddBonusToQueue(freeSpinBonusInfo, GetRelevantTaskQueue());
                            //*** We need to do payouts for the spin that got us free spins first *** //
                            newBonusInfo = new BonusInformation();
                            newBonusInfo.eTaskType = BonusRoundTasks.PAYOUT;
                            newBonusInfo.bAddPaylinePayoutsEvent = false;
                            newBonusInfo.bAddScatterPayoutsEvent = false;
                            newBonusInfo.bAddBonusOnlyPayoutEvent = true;
                            AddBonusToQueue(newBonusInfo, GetRelevantTaskQueue());
                        }
                        else if (m_bDoingFreeSpins)
                        {
                            m_pRemainingSpinSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 250);
                            m_pRemainingSpinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 250);
                            m_pRetriggerBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0f, 1f, 500);
                            m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000, 0f, 1f, 250);
                            m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1500, 1f, 0f, 250);
                            m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 2000, 0f, 1f, 250);
                            m_pRetriggerBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 2500, 1f, 0f, 250);
                            m_pRetriggerBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 3000, 1f, 0f, 500);

                            m_pRemainingSpinSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3500, 0f, 1f, 250);
                            m_pRemainingSpinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3500, 0f, 1f, 250);
                            m_iNumberOfFreeSpins += 8;

                            newBonusInfo = new BonusInformation();
                            newBonusInfo.eTaskType = BonusRoundTasks.PAYOUT;
                            newBonusInfo.bAddPaylinePayoutsEvent = true;
                            newBonusInfo.bAddScatterPayoutsEvent = true;
                            GetRelevantTaskQueue().Add(newBonusInfo);
                        }
                        else
                        {
                            newBonusInfo = new BonusInformation();
                            newBonusInfo.eTaskType = BonusRoundTasks.PAYOUT;
                            newBonusInfo.bAddPaylinePayoutsEvent = true;
                            newBonusInfo.bAddScatterPayoutsEvent = true;
                            GetRelevantTaskQueue().Add(newBonusInfo);
                        }
                    }
                    else
                    {
                        // Fewer than three bonus symbols: side strips 1 to 3 fade out over 250 ms
                        // and stop animating at 250 ms, and a normal payout is queued.
                        m_pFlameFrameSprite[1].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS() + 250);
                        m_pFlameFrameSprite[2].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS() + 250);
                        m_pFlameFrameSprite[3].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS() + 250);

                        m_pFlameFrameSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250);
                        m_pFlameFrameSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250);
                        m_pFlameFrameSprite[3].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250);

                        newBonusInfo = new BonusInformation();
                        newBonusInfo.eTaskType = BonusRoundTasks.PAYOUT;
                        newBonusInfo.bAddPaylinePayoutsEvent = true;
                        newBonusInfo.bAddScatterPayoutsEvent = true;
                        GetRelevantTaskQueue().Add(newBonusInfo);
                    }

                    // With instant spins the wins are computed here directly: payline pays, then
                    // scatter and wild-count pays, summed into m_i64BonusWinAmount, with the lines
                    // cleared before and after.
                    if (bInstaSpinsEnabled)
                    {
                        ClearWinningLines();
                        DoPaylinePayouts();
                        SetScatterPayout();
                        m_i64BonusWinAmount = GetTotalWinAmount();
                        ClearWinningLines();
                    }
                    CheckPayoutStatus();

                    m_pSampleRespinMusic.Stop();
                    m_pSampleRespinEnd.Play();

                    // The blinking banner's pending fades are dropped, and both frames fade out
                    // over 333.3 ms starting at 250 ms.
                    m_pRespinBannerSprite[0].ClearActionsQueue();
                    m_pRespinBannerSprite[1].ClearActionsQueue();
                    m_pRespinBannerSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 333.3f);
                    m_pRespinBannerSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 333.3f);

                    // The headers are rebuilt. Header 1 always comes back, joined by header 2 with
                    // the feature on or by header 0 with the feature off and 1 per line. With the
                    // feature off and a higher line bet, header 1 comes back alone.
                    m_pTitleInfoSprite[0].SetFadeLevel(0.0f);
                    m_pTitleInfoSprite[1].SetFadeLevel(0.0f);
                    m_pTitleInfoSprite[2].SetFadeLevel(0.0f);
                    m_pTitleInfoSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.0f, 100);
                    m_pTitleInfoSprite[1].QueueScale(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.0f, 500);

                    if (TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive)
                    {
                        m_pTitleInfoSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.0f, 100);
                        m_pTitleInfoSprite[2].QueueScale(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.1f, 450);
                        m_pTitleInfoSprite[2].QueueScale(PhantomUtil.PhantomGetTimeMS() + 700, 1.1f, 1.0f, 50);

                        if (m_iCurrentFlameyAnim != FLAMEY_ANIM_POOF_OUT)
                        {
                            m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
                        }
                    }
                    else if (m_iBetPerLine == 1)
                    {
                        m_pTitleInfoSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.0f, 100);
                        m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.1f, 450);
                        m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS() + 700, 1.1f, 1.0f, 50);

                        if (m_iCurrentFlameyAnim != FLAMEY_ANIM_POOF_OUT)
                        {
                            m_iNextFlameyAnim = FLAMEY_ANIM_POINT;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// No trigger text is shown for any bonus.
        /// </summary>
        public override string GetTriggeredBonusText()
        {
            return string.Empty;
        }
        //UPDATE
        public override void UpdateGameObjects()
        {
            // Updates the live and saved reels, then decides which reels may stop and updates the
            // symbol animations. Outside a respin, reel i + 1 may stop once reel i is done, so the
            // reels stop left to right.
            for (int i = 0; i < 5; i++)
            {
                if (slotReels[i] != null)
                {
                    slotReels[i].Update();
                }
                if (m_SavedReels[i] != null)
                {
                    m_SavedReels[i].Update();
                }
            }
            // Reel 0 is allowed to stop on every call; the chain below releases the reels after
            // it.
            slotReels[0].SetOKToStopSpinning(true);

            for (int i = 0; i <= 4; i++)
            {
                if (!bDoneHotHotRespin)
                {
                    if (slotReels[i].IsDoneSpinning() && i < 4)
                    {
                        slotReels[i + 1].SetOKToStopSpinning(true);
                    }
                }
                else
                {
                    // Respin rules. A finished reel with no bonus symbol releases the next reel at
                    // once. A finished held reel releases the next reel only when every reel to
                    // its left is done as well.
                    if (slotReels[i].IsDoneSpinning())
                    {
                        if (GetNumberOfSymbolsOnReel(i, GetFreeSpinSymbol(), false) == 0 && i < 4)
                        {
                            slotReels[i + 1].SetOKToStopSpinning(true);
                        }
                        else
                        {
                            bool previousReelsStillSpinning = false;
                            for (int j = 0; j < i; j++)
                            {
                                if (!slotReels[j].IsDoneSpinning())
                                {
                                    previousReelsStillSpinning = true;
                                }
                            }
                            if (!previousReelsStillSpinning && i < 4)
                            {
                                slotReels[i + 1].SetOKToStopSpinning(true);
                            }
                        }
                    }
                    else
                    {
                        // While reel i is still going, this finds the leftmost spinning reel; the
                        // loop runs right to left and keeps the last match. If that reel is not
                        // yet slowing and its end time is less than 3500 ms away, it is held and
                        // given a 3500 ms slow-down. For example, at 10000 with an end time of
                        // 13000, 13500 > 13000, so the slow-down starts.
                        int minSlowdownReel = 0;
                        for (int j = 4; j >= 0; j--)
                        {
                            if (slotReels[j].IsSpinning())
                            {
                                minSlowdownReel = j;
                            }
                        }
                        if ((!slotReels[minSlowdownReel].bDoingReelSlowDown) && (PhantomUtil.PhantomGetTimeMS() + 3500f > slotReels[minSlowdownReel].fNorvaTixEndTime))
                        {
                            slotReels[minSlowdownReel].SetOKToStopSpinning(false);
                            slotReels[minSlowdownReel].StartSlowDown(3500f);
                        }
                    }
                }
            }

            // animatingSymbolCount is 12 and must not exceed the length of animatingSymbols.
            for (int i = 0; i < animatingSymbolCount; i++)
            {
                animatingSymbols[i].Update();
            }
        }
        /// <summary>
        /// Scans rows 1 to 3 of each reel for the given symbol and queues three blinks on that
        /// reel's sprite: on at 0, 1000 and 2000 ms, off at 500, 1500 and 2500 ms, each fade
        /// lasting 25 ms. Each reel has one sprite, so if a reel has two matches, the later row's
        /// position is the one used.
        /// </summary>
        public void BlinkSymbols(int symbol)
        {
            float blinktime = PhantomUtil.PhantomGetTimeMS();

            for (int i = 0; i < 5; i++)
            {
                for (int j = 1; j <= 3; j++)
                {
                    if (GetSymbolImageIndex(i, j) == symbol)
                    {
                        symbolBlinkSprite[i].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType));
                        symbolBlinkSprite[i].QueueFade(blinktime, 0.0f, 1.0f, 25);
                        symbolBlinkSprite[i].QueueFade(blinktime + 500, 1.0f, 0.0f, 25);
                        symbolBlinkSprite[i].QueueFade(blinktime + 1000, 0.0f, 1.0f, 25);
                        symbolBlinkSprite[i].QueueFade(blinktime + 1500, 1.0f, 0.0f, 25);
                        symbolBlinkSprite[i].QueueFade(blinktime + 2000, 0.0f, 1.0f, 25);
                        symbolBlinkSprite[i].QueueFade(blinktime + 2500, 1.0f, 0.0f, 25);
                    }
                }

            }
        }
        //RENDER
        public override void RenderGameOverlay()
        {
            // Draws Flamey and the flame strips at 0 and 180 degrees clipped to the reel window,
            // then draws the rotated side strips without clipping. The window starts at 0.1296875
            // of 1280 = 166 px and is 944 px wide, ending at 1110 px. Next come the headers or the
            // free-spin panels, and last the start button with its highlight.
            base.RenderGameOverlay();

            DrawUtils.SetClipRect(new PhantomRect(0.1296875f, 0.023611112f, 0.7375f, 0.8194444f));
            RenderFlamey();
            DrawUtils.UnSetClipRect();

            // The flame strips are updated once per overlay render, here, before they are drawn.
            m_pFlameFrameSprite[0].Update();
            m_pFlameFrameSprite[1].Update();
            m_pFlameFrameSprite[2].Update();
            m_pFlameFrameSprite[3].Update();

            DrawUtils.SetClipRect(new PhantomRect(0.1296875f, 0.023611112f, 0.7375f, 0.8194444f));
            m_pFlameFrameSprite[0].Draw();
            m_pFlameFrameSprite[2].Draw();
            DrawUtils.UnSetClipRect();

            m_pFlameFrameSprite[1].Draw();
            m_pFlameFrameSprite[3].Draw();

            // Headers and free-spin panels are not drawn while the big-win sprite has any fade.
            if (m_pBigWinSprite.GetFadeLevel() == 0.0f)
            {
                if (!m_bDoingFreeSpins)
                {
                    m_pTitleInfoSprite[1].Draw();
                    m_pTitleInfoSprite[0].Draw();
                    m_pTitleInfoSprite[2].Draw();
                }
                else
                {
                    // During free spins, the counter and wild pay banner are hidden while respin
                    // banner frame 0 has any fade.
                    if (m_pRespinBannerSprite[0].GetFadeLevel() == 0.0f)
                    {
                        m_pRemainingSpinSprite.Draw();
                        m_pRemainingSpinTextSprite.Draw();
                        m_pWildPayBannerSprite.Draw();
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        m_pRetriggerBannerSprite[i].Update();
                        m_pRetriggerBannerSprite[i].Draw();
                    }
                }
            }

            m_pBonusStartButtonSprite.Update();
            m_pBonusStartButtonSprite.Draw();
            m_pBonusStartButtonMOSprite.Update();
            // While the start button is fully shown and the highlight has no pending action, the
            // highlight is faded the other way over 500 ms, pulsing once a second. Otherwise the
            // highlight is cleared and hidden.
            if (m_pBonusStartButtonSprite.GetFadeLevel() == 1.0f)
            {
                if (m_pBonusStartButtonMOSprite.ActionsComplete())
                {
                    if (m_pBonusStartButtonMOSprite.GetFadeLevel() == 1.0f)
                    {
                        m_pBonusStartButtonMOSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 500);
                    }
                    if (m_pBonusStartButtonMOSprite.GetFadeLevel() == 0.0f)
                    {
                        m_pBonusStartButtonMOSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 500);
                    }
                }
            }
            else
            {
                m_pBonusStartButtonMOSprite.ClearActionsQueue();
                m_pBonusStartButtonMOSprite.SetFadeLevel(0.0f);
            }
            m_pBonusStartButtonMOSprite.Draw();
        }
        /// <summary>
        /// Sets up the free-spin intro. It starts the timer that UpdateFreeSpinsTriggeredState
        /// compares with fTimeToShowTriggered, blinks the bonus symbols and shows the start button,
        /// unless instant spins mark the button as pressed. It also brings in the side strips if
        /// they are hidden, shows the spin counter and queues BLAST.
        /// </summary>
        public override void InitFreeSpinsTriggered()
        {
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
            BlinkSymbols(GetFreeSpinSymbol());
            bPressedStartButton = false;
            if (bInstaSpinsEnabled)
            {
                bPressedStartButton = true;
            }
            if (!bInstaSpinsEnabled)
            {
                m_pSampleFSMusicIntro.Play();
                m_pBonusStartButtonSprite.SetFadeLevel(1.0f);
                m_pSampleFSMusicLoop.SetFadeIn(1000);
            }
            // Strip 1 is still visible here after a respin has faded the strips in. In that case
            // the strips are not restarted and the transition sound is not replayed.
            if (m_pFlameFrameSprite[1].GetFadeLevel() == 0.0f)
            {
                m_pFlameFrameSprite[1].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                m_pFlameFrameSprite[2].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                m_pFlameFrameSprite[3].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

                m_pFlameFrameSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 725, 0.0f, 1.0f, 250);
                m_pFlameFrameSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS() + 625, 0.0f, 1.0f, 250);
                m_pFlameFrameSprite[3].QueueFade(PhantomUtil.PhantomGetTimeMS() + 725, 0.0f, 1.0f, 250);

                m_pSampleBonusTrans.Play();
            }

            m_pRemainingSpinSprite.SetFadeLevel(1.0f);
            m_pRemainingSpinSprite.QueueScale(PhantomUtil.PhantomGetTimeMS(), 0f, 1.0f, 500);
            // Shows the count already in m_iNumberOfFreeSpins; RenderReelPlateLayer keeps it
            // current afterwards.
            m_pRemainingSpinTextSprite.SetText(m_iNumberOfFreeSpins.ToString());
            m_pRemainingSpinTextSprite.SetFadeLevel(1.0f);
            m_pFlameySprite[m_iCurrentFlameyAnim].ClearActionsQueue();
            m_iNextFlameyAnim = FLAMEY_ANIM_BLAST;
        }
        /// <summary>
        /// Ends free spins. It stops the music, fades out and stops side strips 1 to 3, and hides
        /// the counter. The total free-spin win is shown from 0 ms and fades out from 1000 ms over
        /// 250 ms while the tally sound plays.
        /// </summary>
        public override void TransitionOutOfFreeSpins()
        {
            base.TransitionOutOfFreeSpins();
            StopFreeSpinMusic();

            m_pFlameFrameSprite[1].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS() + 250);
            m_pFlameFrameSprite[2].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS() + 250);
            m_pFlameFrameSprite[3].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS() + 250);

            m_pFlameFrameSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250);
            m_pFlameFrameSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250);
            m_pFlameFrameSprite[3].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250);
            m_pRemainingSpinSprite.SetFadeLevel(0.0f);
            m_pRemainingSpinTextSprite.SetFadeLevel(0.0f);

            // Formats m_i64FreeSpinWinAmount using the current denomination and bet per line, in
            // the form chosen by CONFIG_usingCredits.
            m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
            m_pCreditsWonTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 250);
            m_pCreditsWonTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000, 1f, 0f, 250);
            m_pCreditsWonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 250);
            m_pCreditsWonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000, 1f, 0f, 250);

            m_pSampleBonusTally.Play();
        }
        /// <summary>
        /// No symbol animates on the second layer in this game.
        /// </summary>
        public override bool SymbolAnimatesOnSecondLayer(int symbolType)
        {
            return false;
        }
        /// <summary>
        /// While the free-spin bonus is current and no start press has been recorded, the first
        /// input counts as the start press. It records the press, stops the intro loop, plays the
        /// outro and hides the button. UpdateFreeSpinsTriggeredState proceeds only after that outro
        /// has stopped playing.
        /// </summary>
        public void CheckForBonusInput()
        {
            if (GetCurrentBonusID() == JACKPOT_COMET_BONUS_FREE_SPINS)
            {
                if (!bPressedStartButton)
                {
                    bPressedStartButton = true;

                    m_pSampleFSMusicLoop.Stop();
                    m_pSampleFSMusicOutro.Play();
                    m_pBonusStartButtonSprite.SetFadeLevel(0.0f);
                }
            }
        }
        /// <summary>
        /// A released left mouse button anywhere counts as a start press; no position is checked.
        /// </summary>
        public override void HandleInput()
        {
            base.HandleInput();

            if (Input.GetMouseButtonUp(0))
            {
                CheckForBonusInput();
            }
        }
        /// <summary>
        /// Max bet and repeat bet requests from outside, handled here and in
        /// HandleRequestRepeatBetExternal, also count as a start press after the base handles them.
        /// </summary>
        public override void HandleRequestMaxBetExternal(SlotEvent e)
        {
            base.HandleRequestMaxBetExternal(e);
            CheckForBonusInput();
        }
        public override void HandleRequestRepeatBetExternal(SlotEvent e)
        {
            base.HandleRequestRepeatBetExternal(e);
            CheckForBonusInput();
        }
        /// <summary>
        /// Runs for each landed reel. It sets preRespin before the base handles the landing, then
        /// plays an escalating sound if this reel shows the bonus symbol. It sets Flamey to point
        /// on a two-symbol result and stops the spin music when reel 4 lands.
        /// </summary>
        public override void HandleReelLandedEvent(int reel, int row)
        {
            // Recomputed on every landing, so the value left after the last landing is the one
            // SetScatterPayout reads.
            int scatterCount = GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol());
            if ((scatterCount >= 2) && (scatterCount < 5) && (GetCurrentBonusID() != JACKPOT_COMET_BONUS_RESPIN) && TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive)
            {
                preRespin = true;
            }
            else
            {
                preRespin = false;
            }

            base.HandleReelLandedEvent(reel, row);
            // count is the number of reels from 0 up to this one that show at least one bonus
            // symbol. For example, with bonus symbols on reels 0 and 2, count is 2 when reel 2
            // lands.
            int count = 0;
            for (int i = 0; i <= reel; i++)
            {
                if (GetNumberOfSymbolsOnReel(i, GetFreeSpinSymbol(), false) > 0)
                {
                    count++;
                }
            }

            // Reels 0 to 2 play a sound for any bonus symbol; reel 3 needs a count of 2 or more
            // and reel 4 needs 3 or more. With bonus symbols on reels 0, 2 and 3, sounds 1, 2 and
            // 3 play as they land, while a lone bonus symbol on reel 4 (count 1) stays silent.
            if (GetNumberOfSymbolsOnReel(reel, GetFreeSpinSymbol(), false) > 0)
            {
                if (reel < 3)
                {
                    m_pSampleBonusTrigger[count - 1].Play();
                }
                if ((reel == 3) && (count >= 2))
                {
                    m_pSampleBonusTrigger[count - 1].Play();
                }
                if ((reel == 4) && (count >= 3))
                {
                    m_pSampleBonusTrigger[count - 1].Play();
                }
            }
            // With the feature off, outside free spins, and exactly two bonus symbols after reel 4
            // lands (one short of the three needed for free spins), Flamey is set to POINT.
            if ((reel == 4) && !m_bDoingFreeSpins && !TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive && (GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) == 2))
            {
                m_iNextFlameyAnim = FLAMEY_ANIM_POINT;

            }

            if (reel == 4)
            {
                // Reel 4 is the last reel in the stop order, so the spin music is stopped when it
                // lands.
                StopStoryboardMusic(100f);
            }
        }

        /////////
        public override int GetMultiplierForPayout()
        {
            // Returns 2 during free spins or free-spin testing and 1 otherwise. SetScatterPayout
            // applies it to the wild-count pay.
            if ((m_bDoingFreeSpins) || (bTestFreeSpins))
            {
                return 2;
            }
            return 1;
        }

        /// <summary>
        /// The payline multiplier is 2 during free spins, except that a five-symbol win made
        /// entirely of wilds keeps 1. The loop stops at the first non-wild, so for example WILD,
        /// WILD, SEVEN, WILD, WILD with a count of 5 keeps the 2. paylineSymbols must hold at least
        /// m_iNumberOfReels entries.
        /// </summary>
        public override int GetMultiplierForPayout(PhantomArrayList<int> paylineSymbols, int winningSymbolCount)
        {
            int multiplier = 1;

            if ((m_bDoingFreeSpins) || (bTestFreeSpins))
            {
                multiplier = 2;

                if (winningSymbolCount == 5)
                {
                    bool AllWilds = true;
                    for (int i = 0; AllWilds && i < m_iNumberOfReels; i++)
                    {
                        if (paylineSymbols[i] != GetWildSymbol())
                        {
                            AllWilds = false;
                        }
                    }

                    if (AllWilds)
                    {
                        multiplier = 1;
                    }
                }
            }

            return multiplier;
        }
        
        /// <summary>
        /// Returns 2 during free spins or testing and 1 otherwise, whatever the line's symbols and
        /// count.
        /// </summary>
        public override int GetWildMultiplier(PhantomArrayList<int> paylineSymbols, int winningSymbolCount)
        {
            if ((m_bDoingFreeSpins) || (bTestFreeSpins))
            {
                return 2;
            }
            return 1;
        }

        /// <summary>
        /// Blink sprites are updated and drawn after the base symbol overlay, so they sit above the
        /// symbols.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();
            for (int i = 0; i < 5; i++)
            {
                symbolBlinkSprite[i].Update();
                symbolBlinkSprite[i].Draw();
            }
        }

        /// <summary>
        /// Updates the headers, counter, text and banners on every call, then draws the respin
        /// banners and the credits-won banner on the reel plate layer. The headers and counter are
        /// drawn later, in RenderGameOverlay.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();

            m_pTitleInfoSprite[0].Update();
            m_pTitleInfoSprite[1].Update();
            m_pTitleInfoSprite[2].Update();
            m_pRemainingSpinSprite.Update();
            // The text is refreshed from the count on every call, so the decrement in
            // DoPlayRepeatBet and the +8 retriggers show without extra calls.
            m_pRemainingSpinTextSprite.SetText(m_iNumberOfFreeSpins.ToString());
            m_pRemainingSpinTextSprite.Update();

            m_pCreditsWonTextSprite.Update();
            m_pCreditsWonSprite.Update();

            // The wild pay banner takes the counter's fade level, so the two appear and disappear
            // together.
            m_pWildPayBannerSprite.SetFadeLevel(m_pRemainingSpinSprite.GetFadeLevel());
            m_pWildPayBannerSprite.Update();

            m_pRespinBannerSprite[0].Update();
            m_pRespinBannerSprite[1].Update();
            m_pRespinBannerSprite[2].Update();
            m_pRespinBannerSprite[0].Draw();
            m_pRespinBannerSprite[1].Draw();
            m_pRespinBannerSprite[2].Draw();

            m_pCreditsWonTextSprite.Draw();
            m_pCreditsWonSprite.Draw();
        }


        /// <summary>
        /// Plays the current clip. When its actions complete, it hides that clip, switches to
        /// m_iNextFlameyAnim, starts it and picks a default next clip. POOF_OUT is followed by
        /// POOF_IN. Otherwise Range(0, 50) gives BLINK on 0 to 3 (8%), YUHU on 4 (2%), WAVE on 5 to
        /// 7 (6%), MOVE on 8 to 9 (4%) and IDLE on 10 to 49 (80%).
        /// </summary>
        public void RenderFlamey()
        {
            m_pFlameySprite[m_iCurrentFlameyAnim].Update();
            if (m_pFlameySprite[m_iCurrentFlameyAnim].ActionsComplete())
            {
                m_pFlameySprite[m_iCurrentFlameyAnim].SetFadeLevel(0.0f);
                m_pFlameySprite[m_iCurrentFlameyAnim].Update();

                m_iCurrentFlameyAnim = m_iNextFlameyAnim;
                m_pFlameySprite[m_iCurrentFlameyAnim].SetFadeLevel(1.0f);
                m_pFlameySprite[m_iCurrentFlameyAnim].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                if (m_iCurrentFlameyAnim == FLAMEY_ANIM_BLAST)
                {
                    // BLAST is the one clip that plays a sound, and it plays as the clip starts.
                    m_pFlameyGlovesSFX.Play();
                }
                m_pFlameySprite[m_iCurrentFlameyAnim].Update();
                if (m_iCurrentFlameyAnim == FLAMEY_ANIM_POOF_OUT)
                {
                    m_iNextFlameyAnim = FLAMEY_ANIM_POOF_IN;
                }
                else
                {
                    switch (UnityEngine.Random.Range(0, 50))
                    {
                        case 0:
                            m_iNextFlameyAnim = FLAMEY_ANIM_BLINK;
                            break;
                        case 1:
                            m_iNextFlameyAnim = FLAMEY_ANIM_BLINK;
                            break;
                        case 2:
                            m_iNextFlameyAnim = FLAMEY_ANIM_BLINK;
                            break;
                        case 3:
                            m_iNextFlameyAnim = FLAMEY_ANIM_BLINK;
                            break;
                        case 4:
                            m_iNextFlameyAnim = FLAMEY_ANIM_YUHU;
                            break;
                        case 5:
                            m_iNextFlameyAnim = FLAMEY_ANIM_WAVE;
                            break;
                        case 6:
                            m_iNextFlameyAnim = FLAMEY_ANIM_WAVE;
                            break;
                        case 7:
                            m_iNextFlameyAnim = FLAMEY_ANIM_WAVE;
                            break;
                        case 8:
                            m_iNextFlameyAnim = FLAMEY_ANIM_MOVE;
                            break;
                        case 9:
                            m_iNextFlameyAnim = FLAMEY_ANIM_MOVE;
                            break;
                        default:
                            m_iNextFlameyAnim = FLAMEY_ANIM_IDLE;
                            break;
                    }
                }

            }
            m_pFlameySprite[m_iCurrentFlameyAnim].Draw();
        }

        //HELP SCREEN

        public override void RenderPaycharts()
        {
            // Draws the game's own layer of the help page chosen by m_iCurrentPaychartIndex.
            // Indices 0 to 7 map to pages 1 to 8: pages 1, 2, 3, 7 and 8 have two textures and the
            // rest have one. Any other index adds nothing to the base drawing.
            base.RenderPaycharts();

            switch (m_iCurrentPaychartIndex)
            {
                case 0:
                    m_pHelpPage1Texture1.DrawMid(0.50273436f, 0.124305554f, null);
                    m_pHelpPage1Texture2.DrawMid(0.4988281f, 0.66875f, null);
                    break;

                case 1:
                    m_pHelpPage2Texture1.DrawMid(0.5222656f, 0.14791666f, null);
                    m_pHelpPage2Texture2.DrawMid(0.496875f, 0.6479167f, null);
                    break;

                case 2:
                    m_pHelpPage3Texture1.DrawMid(0.51054686f, 0.14097223f, null);
                    m_pHelpPage3Texture2.DrawMid(0.5121094f, 0.6666667f, null);
                    break;
                case 3:
                    m_pHelpPage4Texture1.DrawMid(0.54609376f, 0.12708333f, null);
                    break;
                case 4:
                    m_pHelpPage5Texture1.DrawMid(0.5113281f, 0.14791666f, null);
                    break;
                case 5:
                    m_pHelpPage6Texture1.DrawMid(0.49375f, 0.15763889f, null);
                    break;
                case 6:
                    m_pHelpPage7Texture1.DrawMid(0.48789063f, 0.13680555f, null);
                    m_pHelpPage7Texture2.DrawMid(0.49296874f, 0.67291665f, null);
                    break;
                case 7:
                    m_pHelpPage8Texture1.DrawMid(0.496875f, 0.14513889f, null);
                    m_pHelpPage8Texture2.DrawMid(0.49179688f, 0.6784722f, null);
                    break;
            }
        }

        /// <summary>
        /// Ignored while the reels spin. Otherwise the base handles the button first, and the
        /// resulting state of the shared feature flag picks the header (2 on, 0 off), the Flamey
        /// reaction, the feature bet (10 or 0) and the sound.
        /// </summary>
        public override void HandleHotHotButton(ButtonEvent e)
        {
            if (m_eGameState != GameStates.SPINNING_REELS)
            {
                base.HandleHotHotButton(e);

                if (TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive)
                {
                    m_pTitleInfoSprite[0].SetFadeLevel(0.0f);
                    m_pTitleInfoSprite[2].SetFadeLevel(0.0f);
                    m_pTitleInfoSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 100);
                    m_pTitleInfoSprite[2].QueueScale(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.1f, 450);
                    m_pTitleInfoSprite[2].QueueScale(PhantomUtil.PhantomGetTimeMS() + 450, 1.1f, 1.0f, 50);

                    if (m_iCurrentFlameyAnim != FLAMEY_ANIM_POOF_OUT)
                    {
                        m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
                    }
                    // The same 10 that UpdateGame sets whenever the feature is on.
                    m_iFeatureBet = 10;
                    sampleHotHotButtonSFX.Play();

                }
                else
                {
                    m_pTitleInfoSprite[0].SetFadeLevel(0.0f);
                    m_pTitleInfoSprite[2].SetFadeLevel(0.0f);
                    m_pTitleInfoSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 100);
                    m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.1f, 450);
                    m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS() + 450, 1.1f, 1.0f, 50);

                    if (m_iCurrentFlameyAnim != FLAMEY_ANIM_POOF_OUT)
                    {
                        m_iNextFlameyAnim = FLAMEY_ANIM_POINT;
                    }
                    m_iFeatureBet = 0;
                    m_pFlameyHHSJoffSFX.Play();
                }
            }
        }

        /// <summary>
        /// After the base bet step, a bet of 1 per line swaps header 2 for header 0 and sets Flamey
        /// to point, unless a POOF_OUT is playing.
        /// </summary>
        public override void DoBetOneCredit()
        {
            base.DoBetOneCredit();

            if (m_iBetPerLine == 1)
            {
                m_pTitleInfoSprite[0].SetFadeLevel(0.0f);
                m_pTitleInfoSprite[2].SetFadeLevel(0.0f);
                m_pTitleInfoSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 100);
                m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.1f, 450);
                m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS() + 450, 1.1f, 1.0f, 50);

                if (m_iCurrentFlameyAnim != FLAMEY_ANIM_POOF_OUT)
                {
                    m_iNextFlameyAnim = FLAMEY_ANIM_POINT;
                }
            }
        }

        /// <summary>
        /// After the base step, if the feature is off but header 2 still has any fade, it is
        /// swapped for header 0 and Flamey is set to point.
        /// </summary>
        public override void DoBetOneLessCredit()
        {
            base.DoBetOneLessCredit();

            if ((!TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive) && (m_pTitleInfoSprite[2].GetFadeLevel() > 0.0f))
            {
                m_pTitleInfoSprite[0].SetFadeLevel(0.0f);
                m_pTitleInfoSprite[2].SetFadeLevel(0.0f);
                m_pTitleInfoSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 100);
                m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.1f, 450);
                m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS() + 450, 1.1f, 1.0f, 50);

                if (m_iCurrentFlameyAnim != FLAMEY_ANIM_POOF_OUT)
                {
                    m_iNextFlameyAnim = FLAMEY_ANIM_POINT;
                }
            }
        }

        ///////////////
        public override void SetAllReelsToSpin()
        {
            // Broadcasts the spin start. With instant spins, each reel is then placed at its new
            // stop, followed by its landed event in reel order. Otherwise the reels spin with a
            // 150 ms stagger, so for example reel 4 starts 600 ms after reel 0.
            SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxBet(), m_bDoingFreeSpins || !PaidForSpin(), GetTotalFeatureBet(), m_iLinesPerBet));

            if (bInstaSpinsEnabled)
            {
                for (int i = 0; i < m_iNumberOfReels; i++)
                {
                    slotReels[i].SetReelPosition(GetNewReelStop(i));
                    HandleReelLandedEvent(i,0);
                }
                SetAllReelsReadyToStop();
            }
            else
            {
                StartStoryboardMusic();
                for (int i = 0; i < 5; i++)
                {
                    // A cheat spin sends each reel to iCheatSymbols; the flag is cleared after the
                    // loop, so it applies to this spin alone.
                    if (bShouldNextSpinBeCheat)
                    {
                        slotReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + (150f * i), GetNorvaTixDuration(i), iCheatSymbols[i], NorvaTixDirections.FORWARDS);
                    }
                    else
                    {
                        slotReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + (150f * i), GetNorvaTixDuration(i), GetNewReelStop(i), NorvaTixDirections.FORWARDS);
                    }
                }
                bShouldNextSpinBeCheat = false;
                PlaySlotSoundEffect(SoundTypes.LEVER_PULL);
            }

            // Every spin except the respin clears bDoneHotHotRespin. That lets UpdateBonus issue
            // the next respin and puts UpdateGameObjects back on the normal stop order.
            if (GetCurrentBonusID() != JACKPOT_COMET_BONUS_RESPIN)
            {
                bDoneHotHotRespin = false;
            }
        }
        /// <summary>
        /// Spins one reel straight away, without the stagger, to a fresh stop from the math model.
        /// </summary>
        public override void SetReelToSpin(int iReel)
        {
            slotReels[iReel].SpinReel(PhantomUtil.PhantomGetTimeMS(), GetNorvaTixDuration(iReel), GetNewReelStop(iReel), NorvaTixDirections.FORWARDS);
        }
        /// <summary>
        /// Stops come from the math model, one draw per reel.
        /// </summary>
        protected override int GetNewReelStop(int reel)
        {
            return mathModel.GetRandomReelStop(reel);
        }

        /// <summary>
        /// While the respin is the current bonus, every reel's spin duration is 2500 longer than
        /// the base value.
        /// </summary>
        public override float GetNorvaTixDuration(int reel)
        {
            float retTime = base.GetNorvaTixDuration(reel);
            if (GetCurrentBonusID() == JACKPOT_COMET_BONUS_RESPIN)
            {
                retTime += 2500f;
            }
            return retTime;
        }

        /// <summary>
        /// Leaves the intro once three things hold: more than the current bonus's
        /// fTimeToShowTriggered has passed since m_fStateUpdateTimer, the start press has been
        /// made, and the outro has finished. For example, with 2000 ms and a press at 1200 ms, it
        /// waits until after 2000 ms and the end of the outro. It then shows the reels, starts the
        /// music and turns free spins on.
        /// </summary>
        public override void UpdateFreeSpinsTriggeredState()
        {
            if (((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > m_CurrentBonusStack.Last().fTimeToShowTriggered) && bPressedStartButton && !m_pSampleFSMusicOutro.IsPlaying())
            {
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                m_eRenderState = RenderStates.SHOWING_REELS;
                SetAllSymbolsState(SymbolStates.IDLE);
                ClearWinningLines();
                StartFreeSpinMusic();
                m_bDoingFreeSpins = true;
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        public override void DoPlayRepeatBet()
        {
            // Starts a repeat spin. During free spins it uses one spin from the count instead of
            // charging. Otherwise it charges the bet, with the feature adding m_iFeatureBet lines'
            // worth: for example, 2 per line on 20 lines costs 40, or 2 * (20 + 10) = 60 with the
            // feature on. Tournament mode forces max lines and max line bet and charges nothing.
            m_iMaxRepeatPlayState = 2;
            //if we wait for user, we may have been set to spinning reels
            //so lets revert temporarily so all our spinning logic doesnt get interrupted
            m_eGameState = GameStates.SPINNING_REELS;

            if (m_bDoingFreeSpins)
            {
                m_iNumberOfFreeSpins--;
                m_iStatsFreeSpinCount++;
            }
            else
            {
                if (m_bTournamentMode)
                {
                    m_iPaylinesBetCount = m_iNumberOfPaylines;
                    m_iBetPerLine = m_iMaxBetPerLine;
                }
                UpdatePlacingBetsState();
                if (!m_bTournamentMode)
                {
                    if (TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive)
                    {
                        m_iCredits -= (m_iBetPerLine * (m_iPaylinesBetCount + m_iFeatureBet));
                    }
                    else
                    {
                        m_iCredits -= m_iPaylinesBetCount * m_iBetPerLine;
                    }
                }
            }

            // Clean-up runs before the reels start so that the new spin begins from a cleared
            // state.
            PreSpinCleanUp();
            SetAllReelsToSpin();
            playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
        }

        /// <summary>
        /// Sets all lines and the maximum line bet, and outside tournament mode charges the bet
        /// with the same feature rule as DoPlayRepeatBet. It then cleans up and spins.
        /// </summary>
        public override void DoMaxBet()
        {
            m_iMaxRepeatPlayState = 2;
            //if we wait for user, we may have been set to spinning reels
            //so lets revert temporarily so all our spinning logic doesnt get interrupted
            m_eGameState = GameStates.SPINNING_REELS;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iBetPerLine = m_iMaxBetPerLine;

            if (!m_bTournamentMode)
            {
                if (TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive)
                {
                    m_iCredits -= (m_iBetPerLine * (m_iPaylinesBetCount + m_iFeatureBet));
                }
                else
                {
                    m_iCredits -= m_iPaylinesBetCount * m_iBetPerLine;
                }
            }

            PreSpinCleanUp();
            SetAllReelsToSpin();
            playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
        }

        /// <summary>
        /// The denomination and menu buttons are enabled only while the reels are shown, not
        /// spinning and not in free spins. Both are disabled whenever the free-spin start button
        /// has any fade.
        /// </summary>
        public override void RenderReelPlateButtons()
        {
            changeDenomButton.SetEnabled((m_eRenderState == RenderStates.SHOWING_REELS) && (m_eGameState != GameStates.SPINNING_REELS) && !m_bDoingFreeSpins);
            menuButton.SetEnabled((m_eRenderState == RenderStates.SHOWING_REELS) && (m_eGameState != GameStates.SPINNING_REELS) && !m_bDoingFreeSpins);
            if (m_pBonusStartButtonSprite.GetFadeLevel() > 0f)
            {
                menuButton.SetEnabled(false);
                changeDenomButton.SetEnabled(false);
            }
        }

        /// <summary>
        /// While payouts are shown, a SPECIFIC_SYMBOLS line restarts the blink of its winning
        /// symbol whenever all five blink sprites are idle, so its cells keep blinking. Any other
        /// line type clears and hides the blink sprites.
        /// </summary>
        public override void RenderPaylineLayer()
        {
            base.RenderPaylineLayer();

            bool isSymbolBlinkComplete = true;
            for (int i = 0; i < 5; i++)
            {
                if (!symbolBlinkSprite[i].ActionsComplete())
                {
                    isSymbolBlinkComplete = false;
                }
            }
            if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                if ((m_iCurrentWinningLineIndex >= 0) && (currentWinningLines.Size() > 0))
                {
                    WinningLineInfo tempWinningLineInfo = currentWinningLines[m_iCurrentWinningLineIndex];

                    if (tempWinningLineInfo.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        for (int i = 0; i < tempWinningLineInfo.symbolsOfInterest.Size(); i++)
                        {

                            if (isSymbolBlinkComplete)
                            {
                                BlinkSymbols(tempWinningLineInfo.GetWinningSymbol());
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            symbolBlinkSprite[i].ClearActionsQueue();
                            symbolBlinkSprite[i].SetFadeLevel(0);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// With ActivateHHSROnMaxBet set, every payline change re-checks whether the feature should
        /// follow the all-lines bet.
        /// </summary>
        public override void DoBetOnePayline()
        {
            base.DoBetOnePayline();
            if (ActivateHHSROnMaxBet)
                CheckForMaxBetHHSRActivation();
        }
        /// <summary>
        /// Does nothing while the reels spin. Otherwise the feature flag is switched on when all
        /// paylines are bet and off when fewer are, and the header is redrawn only when the flag
        /// changes.
        /// </summary>
        public void CheckForMaxBetHHSRActivation()
        {
            if (m_eGameState != GameStates.SPINNING_REELS)
            {
                if ((!TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive) && (m_iPaylinesBetCount == m_iNumberOfPaylines))
                {
                    TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive = true;
                    ChangeHHSJHeader();
                }
                else if ((TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive) && (m_iPaylinesBetCount != m_iNumberOfPaylines))
                {
                    TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive = false;
                    ChangeHHSJHeader();
                }
            }
        }
        /// <summary>
        /// Hides all three headers, then brings back header 1 at 250 ms. Header 2 joins it if the
        /// feature is on, or header 0 if the feature is off and the bet is 1 per line, with the
        /// same 1.1 overshoot ending at 700 ms as the intro. Flamey gives THUMBS_UP or POINT unless
        /// a POOF_OUT is playing.
        /// </summary>
        public void ChangeHHSJHeader()
        {
            m_pTitleInfoSprite[0].SetFadeLevel(0.0f);
            m_pTitleInfoSprite[1].SetFadeLevel(0.0f);
            m_pTitleInfoSprite[2].SetFadeLevel(0.0f);
            m_pTitleInfoSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.0f, 100);
            m_pTitleInfoSprite[1].QueueScale(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.0f, 500);

            if (TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive)
            {
                m_pTitleInfoSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.0f, 100);
                m_pTitleInfoSprite[2].QueueScale(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.1f, 450);
                m_pTitleInfoSprite[2].QueueScale(PhantomUtil.PhantomGetTimeMS() + 700, 1.1f, 1.0f, 50);

                if (m_iCurrentFlameyAnim != FLAMEY_ANIM_POOF_OUT)
                {
                    m_iNextFlameyAnim = FLAMEY_ANIM_THUMBS_UP;
                }
            }
            else if (m_iBetPerLine == 1)
            {
                m_pTitleInfoSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.0f, 100);
                m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS() + 250, 0.0f, 1.1f, 450);
                m_pTitleInfoSprite[0].QueueScale(PhantomUtil.PhantomGetTimeMS() + 700, 1.1f, 1.0f, 50);
                if (m_iCurrentFlameyAnim != FLAMEY_ANIM_POOF_OUT)
                {
                    m_iNextFlameyAnim = FLAMEY_ANIM_POINT;
                }
            }
        }
        /// <summary>
        /// Runs the slot logic, recomputes the total bet shown on the dash, and broadcasts the dash
        /// state. The feature flag also sets m_iFeatureBet here, so a value set elsewhere lasts
        /// until this next runs.
        /// </summary>
        public override void UpdateGame()
        {
            UpdateSlot();

            // For example, 2 per line on 20 lines is 40, plus 2 * 10 = 20 with the feature, giving
            // 60, the same amount DoPlayRepeatBet charges.
            long iBet = m_iBetPerLine * m_iPaylinesBetCount;
            if (TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive)
            {
                m_iFeatureBet = 10;
                iBet = iBet + (m_iBetPerLine * m_iFeatureBet);
            }
            else
            {
                m_iFeatureBet = 0;
            }

            // During free spins the dash shows the free-spin win total instead of the last win.
            SlotEventDispatcher.Broadcast(new SlotEventDashInfo(m_iPaylinesBetCount, m_iBetPerLine, iBet, m_iCredits, (m_bDoingFreeSpins ? m_i64FreeSpinWinAmount : m_iWinAmount), m_iNumberOfFreeSpins, (!bInputDisabled && (m_eRenderState == RenderStates.SHOWING_REELS)), (m_eRenderState == RenderStates.SHOWING_REELS), TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive, m_strEncouragementText, !m_bDoingSkillStop, (!bInputDisabled && OkToFireCashOut() && (m_eRenderState == RenderStates.SHOWING_REELS)), m_eGameState == GameStates.SPINNING_REELS));
        }

        /// <summary>
        /// Adds up to two winning lines. One is a bonus-symbol scatter pay from the pay table; the
        /// other is a wild-count pay of 2, 5 or 20 times the total bet for 3, 4 or 5 wilds anywhere
        /// on the reels. Both are zeroed on a spin that leads to a respin (preRespin with the
        /// feature on), and the second check clears preRespin.
        /// </summary>
        public override void SetScatterPayout()
        {
            WinningLineInfo newWinningLine = new WinningLineInfo();
            int numberOfScatters = 0;
            int maxReelsOnPayline = m_iNumberOfReels;
            if (m_bScatterPaysMustBeAdjacent)
            {
                // With adjacent scatter pays, the count also sets how many reels from reel 0 are
                // searched for cells to mark below.
                numberOfScatters = CountAdjacentScatters(m_bWildsCountAsScatters);
                maxReelsOnPayline = numberOfScatters;
            }
            else
            {
                numberOfScatters = GetTotalNumberOfSymbolsOnReels(GetScatterSymbol());
            }

            // Clamped to 0 through 5 before the pay table lookup.
            numberOfScatters = Mathf.Clamp(numberOfScatters, 0, 5);
            // The pay table entry multiplied by GetTotalBetAmount(false). For example, a pay of 2
            // on a bet of 40 gives 80, before m_iPowerMultiplier is applied.
            long creditsWon = GetSymbolPayout(GetScatterSymbol(), numberOfScatters) * GetTotalBetAmount(false);
            if (preRespin && TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive)
            {
                creditsWon = 0;
            }
            if (creditsWon > 0)
            {
                newWinningLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                newWinningLine.paylineIndex = -1;
                newWinningLine.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);//this is important for any quick tally implementation
                // The scatter pay is multiplied by m_iPowerMultiplier but not by
                // GetMultiplierForPayout, unlike the wild-count pay below.
                newWinningLine.creditsWon = creditsWon * m_iPowerMultiplier;
                newWinningLine.winningSymbolCount = numberOfScatters;
                newWinningLine.ClearWinningSymbols();
                newWinningLine.AddWinningSymbol(GetScatterSymbol());
                for (int i = 0; i < maxReelsOnPayline; i++)
                {
                    for (int j = 1; j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); j++)
                    {
                        if ((GetSymbolImageIndex(i, j) == GetScatterSymbol()) || (m_bWildsCountAsScatters && (GetSymbolImageIndex(i, j) == GetWildSymbol())))
                        {
                            newWinningLine.AddSymbolOfInterest(i, j);
                        }
                    }
                }
                newWinningLine.text = GetScatterPaidText(newWinningLine.creditsWon);
                AddWinningLine(newWinningLine);
                SlotEventDispatcher.Broadcast(new SlotEventScatterPay(numberOfScatters, m_bDoingFreeSpins, newWinningLine.creditsWon));
            }


            // For example, 4 wilds on a bet of 40 during free spins give 5 * 40 = 200, doubled to
            // 400 by GetMultiplierForPayout, then multiplied by m_iPowerMultiplier. Fewer than 3
            // wilds pay nothing.
            int numberOfWilds = GetTotalNumberOfSymbolsOnReels(GetWildSymbol());
            numberOfWilds = System.Math.Max(0, System.Math.Min(numberOfWilds, 5));
            creditsWon = 0;

            switch (numberOfWilds)
            {
                case 3:
                    creditsWon = 2 * GetTotalBetAmount(false);
                    break;
                case 4:
                    creditsWon = 5 * GetTotalBetAmount(false);
                    break;
                case 5:
                    creditsWon = 20 * GetTotalBetAmount(false);
                    break;
            }

            if (preRespin && TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive)
            {
                creditsWon = 0;
                preRespin = false;
            }

            if (creditsWon > 0)
            {
                WinningLineInfo newWinningLine2 = new WinningLineInfo();
                newWinningLine2.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                newWinningLine2.paylineIndex = -1;
                newWinningLine2.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);//this is important for any quick tally implementation
                newWinningLine2.creditsWon = creditsWon * GetMultiplierForPayout() * m_iPowerMultiplier;
                newWinningLine2.winningSymbolCount = numberOfWilds;
                newWinningLine2.ClearWinningSymbols();
                newWinningLine2.AddWinningSymbol(GetWildSymbol());
                // Wild cells are searched over maxReelsOnPayline reels, the same range as the
                // scatter search above.
                for (int i = 0; i < maxReelsOnPayline; i++)
                {
                    for (int j = 1; j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); j++)
                    {
                        if (GetSymbolImageIndex(i, j) == GetWildSymbol())
                        {
                            newWinningLine2.AddSymbolOfInterest(i, j);
                        }
                    }
                }
                newWinningLine2.text = GetScatterPaidText(newWinningLine2.creditsWon);
                AddWinningLine(newWinningLine2);
                SlotEventDispatcher.Broadcast(new SlotEventScatterPay(numberOfWilds, m_bDoingFreeSpins, newWinningLine2.creditsWon));
            }

        }

        public override string GetSlotName()
        {
            return "Jackpot Comet";
        }
        /// <summary>
        /// No payment is counted for a spin made while the respin is the current bonus, which also
        /// makes UpdateBonus mark the respin's spin-start event as free.
        /// </summary>
        public override bool PaidForSpin()
        {
            if (GetCurrentBonusID() == JACKPOT_COMET_BONUS_RESPIN)
            {
                return false;
            }

            return base.PaidForSpin();
        }
    }
}
