/*
 * Runs a five-reel cascading slot game with a pick-style bonus, built on the win-it-again base
 * class. Each spin draws fresh symbols from per-reel weight tables. After every pay, a cascade
 * task removes the winning cells, drops the survivors, refills the gaps from cascade weight tables
 * and queues itself again until a drop produces no win. Three or more bonus symbols queue a 5×4
 * pick round, whose progress lives in m_eSubGameState and moves between HandleBonusInput,
 * UpdatePickem and RenderPickem. Sprites move through timed action queues, and the update loops
 * advance only after every queued action reports complete. Setup is spread over the base class's
 * init overrides, and several of them read fields that InitPreAssetVariables and the asset
 * coroutine fill first.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ILoveLucy {
    public class ILoveLucySlotGame : TORVOVANWinItAgainFiveReelSlotGame {
        /// <summary>
        /// Symbol IDs 0–8 are used directly as indexes into iSymbolRank, indexToTile,
        /// animatingSymbols and the weight tables, and as the values stored on the reels. ID 0 is
        /// the wild, as GetWildSymbol and SymbolIsWild report.
        /// </summary>
        public const int ILOVELUCY_SYMBOL_WILD = 0;
        public const int ILOVELUCY_SYMBOL_HEART = 1;
        public const int ILOVELUCY_SYMBOL_GOLD_TV = 2;
        public const int ILOVELUCY_SYMBOL_GREEN_TV = 3;
        public const int ILOVELUCY_SYMBOL_PINK_TV = 4;
        public const int ILOVELUCY_SYMBOL_BONGOS = 5;
        public const int ILOVELUCY_SYMBOL_PHONE = 6;
        public const int ILOVELUCY_SYMBOL_MEDICINE = 7;
        /// <summary>
        /// The bonus symbol is returned as both the scatter and the last symbol. Three or more of
        /// it anywhere in visible rows 1–3 queue the pick round, and it also vanishes in a cascade
        /// when that count is reached.
        /// </summary>
        public const int ILOVELUCY_SYMBOL_BONUS = 8;
        /// <summary>
        /// Nine IDs in all (0–8). GetSymbolCount returns this, and animatingSymbols and indexToTile
        /// each hold nine entries.
        /// </summary>
        public const int ILOVELUCY_SYMBOL_COUNT = 9;

        /// <summary>
        /// Passed to the base class as m_iNumberOfNormalPayCounterLoops in InitPreAssetVariables.
        /// </summary>
        public const int ILOVELUCY_NUMBER_OF_COUNTER_LOOPS = 3;

        /// <summary>
        /// Passed to the base class as m_iNumberOfSmallPaySounds in InitPreAssetVariables.
        /// </summary>
        public const int ILOVELUCY_NUMBER_OF_SMALL_PAY_SOUNDS = 8;

        /// <summary>
        /// bonusTriggerSounds holds this value minus one, so two samples. The landing code picks
        /// index 1 (this minus two) when scatterCount is 2, which is the third bonus symbol to
        /// land, and index 0 for every other one.
        /// </summary>
        public const int ILOVELUCY_NUMBER_OF_BONUS_TRIGGERS = 3;

        /// <summary>
        /// Values for BonusInformation.iUniqueID. InitBonus, UpdateBonus and RenderBonusRound each
        /// switch on them to route the current queued task to the matching Init/Update/Render
        /// method.
        /// </summary>
        public const int ILOVELUCY_BONUS_WINITAGAIN = 0;
        public const int ILOVELUCY_BONUS_AWARDWINITAGAIN = 1;
        public const int ILOVELUCY_BONUS_PICKEM = 2;
        public const int ILOVELUCY_BONUS_CASCADE = 3;

        /// <summary>
        /// Pick-round phases in the order UpdatePickem moves through them. WAITING_FOR_PICK and
        /// REVEALING_PRIZE loop back and forth until a reveal completes at least one clip set, then
        /// the round runs on to the final award.
        /// </summary>
        public enum ILoveLucyStates {
            SHOWING_OPENING_MOVIE,
            WAITING_FOR_PICK,
            REVEALING_PRIZE,
            REVEALING_UNPICKED,
            SHOWING_FINAL_MOVIE,
            SHOWING_FINAL_AWARD,
        }
        /// <summary>
        /// Reset to SHOWING_OPENING_MOVIE both in InitPreAssetVariables and at the start of every
        /// InitPickem, so each pick round begins with the intro movie.
        /// </summary>
        protected ILoveLucyStates m_eSubGameState;

        /// <summary>
        /// The enum order here differs from the pickemClipsFound order. RED_CLIP is 0 here, while
        /// pickemClipsFound, clipHeartAnimationSprites and the bonusAwards tiers use index 0 for
        /// green, 1 for purple, 2 for orange and 3 for red. COUNT sizes pickemPrizeIcons.
        /// </summary>
        protected enum PickemPrizeTypes {
            RED_CLIP,
            ORANGE_CLIP,
            GREEN_CLIP,
            PURPLE_CLIP,
            REWARD_ALL,
            MULTIPLY_2X,
            MULTIPLY_3X,
            COUNT,
        }

        /// <summary>
        /// Version numbers passed to PhantomAssetBundle.Init for the two bundles loaded in
        /// InitAssetBundles.
        /// </summary>
        public static int ILoveLucyBundleVersion1 = 1;
        public static int ILoveLucyBundleVersion2 = 1;

        /// <summary>
        /// Static switch read in InitButtons, RenderCreditAndBetInformation and HandleInput. When
        /// it is false, lucyPlayButton is never created, and those places skip it.
        /// </summary>
        public static bool displayReelplateSpinButton = true;

        /// <summary>
        /// Indexed [reel, row], where row 0–2 stands for visible reel rows 1–3. That is why reel
        /// lookups in this class add 1 to the row and cascade code subtracts 1.
        /// </summary>
        protected PhantomSprite[,] symbolSprites = new PhantomSprite[5, 3];
        /// <summary>
        /// Only the first index values 0 and 1 are created: 0 is the left side, 1 the right. The
        /// second index is the cascade level 0–2 whose arrows InitCascade lights by fading them in.
        /// </summary>
        protected PhantomSprite[,] verticalArrowSprites = new PhantomSprite[5, 3];
        protected PhantomSprite[,] horizontalArrowSprites = new PhantomSprite[5, 3];
        /// <summary>
        /// One hit-animation sprite per visible cell. Each is hidden by default and, when a bonus
        /// symbol lands in that cell, is shown for 10 frames at 30 fps (about 333 ms) by the spin
        /// and cascade code.
        /// </summary>
        protected PhantomSprite[,] bonusTriggerSprites = new PhantomSprite[5, 3];

        /// <summary>
        /// Two samples, loaded from the second bundle. See ILOVELUCY_NUMBER_OF_BONUS_TRIGGERS for
        /// how the landing code chooses between them.
        /// </summary>
        protected PhantomSample[] bonusTriggerSounds = new PhantomSample[ILOVELUCY_NUMBER_OF_BONUS_TRIGGERS-1];
       
        /// <summary>
        /// Secondary animation for the bonus symbol, given to
        /// animatingSymbols[ILOVELUCY_SYMBOL_BONUS] next to its static tile.
        /// </summary>
        protected PhantomTileMap iLoveLucySymbolAnimsPhantomTileMap;
        protected PhantomTileMap iLoveLucySymbolAnimsHitPhantomTileMap;
        /// <summary>
        /// Static symbol tiles shared by every reel sprite. indexToTile maps symbol IDs onto this
        /// map's tiles.
        /// </summary>
        protected PhantomTileMap staticSymbolsPhantomTileMap;

        protected PhantomTexture verticalArrowPhantomTexture;
        protected PhantomTexture leftArrowPhantomTexture;
        protected PhantomTexture rightArrowPhantomTexture;

        protected Texture2D[] JsonAlphaTexture = new Texture2D[] { null, null, null, null, null, null };
        protected string[] JsonAlphaText = new string[6];
        private PhantomJSONData jsonData;
        protected PhantomTexture helpPays, helpPaysMO, spinButton;
        protected PhantomTexture helpButtonNext, helpButtonReturn, helpButtonPrev;

        protected Texture2D LUCY_MOVIES000Texture2D;
        protected Texture2D LUCY_MOVIES001Texture2D;
        protected Texture2D LUCY_MOVIES002Texture2D;
        protected Texture2D LUCY_MOVIES003Texture2D;
        protected Texture2D LUCY_MOVIES004Texture2D;
        protected Texture2D LUCY_MOVIES005Texture2D;
        protected Texture2D LUCY_MOVIES006Texture2D;
        protected Texture2D LUCY_MOVIES007Texture2D;
        protected Texture2D LUCY_MOVIES008Texture2D;
        protected Texture2D LUCY_MOVIES009Texture2D;
        protected Texture2D LUCY_MOVIES010Texture2D;
        protected Texture2D LUCY_MOVIES011Texture2D;
        protected Texture2D LUCY_MOVIES012Texture2D;
        protected Texture2D LUCY_MOVIES013Texture2D;
        protected Texture2D LUCY_MOVIES014Texture2D;
        protected Texture2D LUCY_MOVIES015Texture2D;
        protected Texture2D LUCY_MOVIES016Texture2D;
        protected Texture2D LUCY_MOVIES017Texture2D;
        protected Texture2D LUCY_MOVIES018Texture2D;
        protected Texture2D LUCY_MOVIES019Texture2D;
        protected Texture2D LUCY_MOVIES020Texture2D;
        protected Texture2D LUCY_MOVIES021Texture2D;
        protected Texture2D LUCY_MOVIES022Texture2D;
        protected Texture2D LUCY_MOVIES023Texture2D;
        protected Texture2D LUCY_MOVIES024Texture2D;
        /// <summary>
        /// Each colour has two clip variants, 0 and 1. The matching selected*Clip field, chosen at
        /// random in InitPickem, picks which variant plays and which piece sprites and sound go
        /// with it.
        /// </summary>
        protected AnimatingTileMap[] purpleMovies = new AnimatingTileMap[2];
        protected AnimatingTileMap[] greenMovies = new AnimatingTileMap[2];
        protected AnimatingTileMap[] orangeMovies = new AnimatingTileMap[2];
        protected AnimatingTileMap[] redMovies = new AnimatingTileMap[2];
        protected PhantomTileMap movieTileMap, introTileMap;
        protected AnimatingTileMap introMovie;
        protected PhantomText featureBetText;
        protected PhantomText cascadeCountText;

        /// <summary>
        /// One reveal-heart animation per clip colour, indexed like pickemClipsFound: 0 green, 1
        /// purple, 2 orange, 3 red.
        /// </summary>
        protected PhantomSprite[] clipHeartAnimationSprites = new PhantomSprite[4];
        /// <summary>
        /// Indexed [variant, piece]. The piece count per colour (3, 3, 4, 5) equals the number of
        /// matching clips needed to win that colour's award.
        /// </summary>
        protected PhantomTexture[,] greenClipPhantomTextures = new PhantomTexture[2,3];
        protected PhantomTexture[,] purpleClipPhantomTextures = new PhantomTexture[2,3];
        protected PhantomTexture[,] orangeClipPhantomTextures = new PhantomTexture[2,4];
        protected PhantomTexture[,] redClipPhantomTextures = new PhantomTexture[2,5];
        protected PhantomSprite[,] greenClipPhantomSprites = new PhantomSprite[2,3];
        protected PhantomSprite[,] purpleClipPhantomSprites = new PhantomSprite[2,3];
        protected PhantomSprite[,] orangeClipPhantomSprites = new PhantomSprite[2,4];
        protected PhantomSprite[,] redClipPhantomSprites = new PhantomSprite[2,5];
        /// <summary>
        /// Indexed [column, row] over the 5×4 grid. A cell is set true when picked, and
        /// RenderPickemStuff then stops drawing a heart or icon there.
        /// </summary>
        protected bool[,] pickemRevealed = new bool[5,4];
        /// <summary>
        /// Count of pieces found per colour (0 green, 1 purple, 2 orange, 3 red). The count also
        /// serves as the index of the next piece slot to fill, so it must stay below that colour's
        /// piece count while picks are allowed.
        /// </summary>
        protected int[] pickemClipsFound = new int[4];
        /// <summary>
        /// Screen-fraction hit boxes for the grid cells, indexed [column, row]. pickemMOPoints
        /// holds their centres, where hearts, icons and the reveal animation are drawn.
        /// </summary>
        protected PhantomRect[,] pickemMORects = new PhantomRect[5,4];
        protected PhantomPoint[,] pickemMOPoints = new PhantomPoint[5,4];
        protected PhantomPoint[] greenClipPoints = new PhantomPoint[3];
        protected PhantomPoint[] purpleClipPoints = new PhantomPoint[3];
        protected PhantomPoint[] orangeClipPoints = new PhantomPoint[4];
        protected PhantomPoint[] redClipPoints = new PhantomPoint[5];
        /// <summary>
        /// Tile numbers in revealsPhantomTileMap shown on the TV when a given piece is found,
        /// indexed [variant, piece], so each find shows a still from the selected clip.
        /// </summary>
        protected int[,] greenScreenIndexes = new int[2,3];
        protected int[,] purpleScreenIndexes = new int[2,3];
        protected int[,] orangeScreenIndexes = new int[2,4];
        protected int[,] redScreenIndexes = new int[2,5];
        /// <summary>
        /// Set to 0 or 1 at random in InitPickem. Chooses the variant row used for piece sprites,
        /// TV stills, the final movie and its sound.
        /// </summary>
        protected int selectedGreenClip;
        protected int selectedPurpleClip;
        protected int selectedOrangeClip;
        protected int selectedRedClip;
        protected long[] bonusAwards = new long[4];
        protected PhantomText[] bonusAwardText = new PhantomText[4];
        protected PhantomTileMap staticTileMap;
        protected PhantomSprite staticSprite;
        protected PhantomTileMap revealsPhantomTileMap;
        protected PhantomSprite revealsSprite;
        protected PhantomTexture[] bonusNumberWonTextures = new PhantomTexture[4];
        protected PhantomSprite[] bonusNumberWonSprites = new PhantomSprite[4];
        /// <summary>
        /// Reveal-screen tiles for the non-clip prizes: 3X uses tile 0, 2X tile 1, reward-all tile
        /// 2. Tile 4 is the idle screen that InitPickem sets.
        /// </summary>
        protected int rewardAllScreenIndex;
        protected int multiply2XScreenIndex;
        protected int multiply3XScreenIndex;
        /// <summary>
        /// Starts at 1 each round. Each prize pool holds exactly one 2X-or-3X entry, so the value
        /// can only be 1, 2 or 3.
        /// </summary>
        protected int bonusMultiplier;
        /// <summary>
        /// Sum of completed tiers times bonusMultiplier. Copied into m_i64BonusWinAmount only when
        /// the final award phase ends.
        /// </summary>
        protected long bonusTotalAward;
        private PhantomSample[] redSamples = new PhantomSample[2];
        private PhantomSample[] orangeSamples = new PhantomSample[2];
        private PhantomSample[] greenSamples = new PhantomSample[2];
        private PhantomSample[] purpleSamples = new PhantomSample[2];
        protected Texture2D BonusAssetsTexture2D;
        protected Texture2D Reveals1Texture2D;
        protected Texture2D Reveals2Texture2D;
        protected Texture2D Reveals3Texture2D;
        protected Texture2D Reveals4Texture2D;
        protected Texture2D TallyFontTexture2D;
        protected PhantomTexture pickemBackgroundPhantomTexture;
        protected PhantomTexture pickemTVBackgroundTexture;
        protected PhantomTexture pickemHeart;
        protected PhantomTexture pickemHeartMO;
        protected PhantomTileMap pickemHeartAnimationTileMap;
        protected PhantomSprite pickemHeartAnimationSprite;
        /// <summary>
        /// Prize hidden under each grid cell, [column, row], filled from the shuffled pool in
        /// InitPickem.
        /// </summary>
        protected PickemPrizeTypes[,] pickemPrizes = new PickemPrizeTypes[5,4];
        protected PhantomTexture[] pickemPrizeIcons = new PhantomTexture[(int)PickemPrizeTypes.COUNT];
        protected PhantomText bonusBetText;
        protected PhantomText bonusTotalAwardText;
        protected PhantomTexture bonusTallyBackground;
        protected PhantomFont bonusTallyFont;
        protected PhantomText bonusTallyText;
        /// <summary>
        /// Time the final tally began. The round ends once the tally sound stops and at least 3000
        /// ms have passed since then.
        /// </summary>
        private float finalAwardTimer;
        private PhantomSample PICKING_LOOPSample;
        private PhantomSample BONUS_ITEM_REVEAL_STATICSample;
        private PhantomSample ILLBonusIntroCombinedSample;
        private PhantomSample TwoX_REVEALSample;
        private PhantomSample REVEAL_ALLSample;
        private PhantomSample BONUS_PICKSample;
        private PhantomSample BONUS_ITEM_PLACEDSample;
        private PhantomSample BONUS_ITEM_REVEAL_SPARKLESample;
        private PhantomSample BONUS_TALLY_SHORTSample;
        /// <summary>
        /// Remembers whether the base game's ambience loop was playing when the pick round began,
        /// so the loop is restarted only in that case.
        /// </summary>
        private bool restartWinItAgainAmbience;

        /// <summary>
        /// Maps a symbol ID to its tile in staticSymbolsPhantomTileMap. Tile 5 is never used: IDs
        /// 5–8 map to tiles 6–9.
        /// </summary>
        private int[] indexToTile = new int[9];

        /// <summary>
        /// Nine landing sounds. Callers pick one at random with Range(0, 9), whose upper bound is
        /// exclusive, so indexes 0–8.
        /// </summary>
        private PhantomSample[] dropSounds = new PhantomSample[9];
        private PhantomSample[] cascadeSounds = new PhantomSample[2];
        
        private PhantomTexture pPage1_Texture, pPage2_Texture, pPage3_Texture, pPage4_Texture, pPage5_Texture, pPage6_Texture;
        private PhantomRect paychartPrevButtonDrawRect, paychartNextButtonDrawRect, paychartReturnButtonDrawRect;
        private Texture2D BaseGameAssetsTexture2D;
        private PhantomTexture baseGameAssetsPhantomTexture;
        private PhantomButton lucyHelpButton;
        private PhantomTexture oneCentPhantomTexture;
        private PhantomButton lucyPlayButton;
        private Texture2D MessageFontTexture2D;
        private PhantomFont lucyMessageFont;
        private Texture2D BaseMeterFontTexture2D;
        private PhantomFont lucyBaseMeterFont;
        private Texture2D WinMeterFontTexture2D;
        private PhantomFont lucyWinMeterFont;
        /// <summary>
        /// One-based position in lucyNorvaTixSamples of the next spin music track.
        /// SetAllReelsToSpin reads index minus one and wraps 8 back to 1.
        /// </summary>
        protected int currentNorvaTixSampleIndex = 1;
        protected PhantomSample[] lucyNorvaTixSamples = new PhantomSample[8];
        protected PhantomSample[] lucyBangSamples = new PhantomSample[2];

        /// <summary>
        /// Relative symbol weights per reel, one table for each of the five reels. Main tables feed
        /// fresh spins; cascade tables feed only the symbols that refill a collapsed column.
        /// </summary>
        private PhantomWeightTable[] mainReelWeights = new PhantomWeightTable[9];
        private PhantomWeightTable[] cascadeReelWeights = new PhantomWeightTable[9];

        /// <summary>
        /// True from SetAllReelsToSpin until UpdateSpinningReelsState sees every symbol sprite
        /// idle. While it is true, RenderSymbolsLayer draws the moving sprites instead of reel
        /// symbols.
        /// </summary>
        private bool spinning;
        /// <summary>
        /// Set by the first completed collapse in a spin and cleared in ResetSpinBasedVariables.
        /// While it is set, PaidForSpin reports false, so cascade payouts are flagged as not paid
        /// for in broadcasts and session stats.
        /// </summary>
        private bool m_bDoneACollapse;

        /// <summary>
        /// Collapses finished in the current spin. It picks which arrow level lights, is shown on
        /// the dashboard, and at 3 or more, with win-it-again value, queues the award task.
        /// </summary>
        private int cascadeCount;

        protected PhantomTileMap winItAgainStreakyBurstSmallTileMap;

        /// <summary>
        /// Burst animations sitting on the horizontal arrows, indexed like them [side, level].
        /// </summary>
        protected PhantomSprite[,] winItAgainStreakyBurstArrowSprites = new PhantomSprite[2, 3];

        protected PhantomSample ZBELL_03a2Sample;
        protected PhantomSample stingerSample;

        /// <summary>
        /// Kept after loading so FlushAllTextures can call Flush on both.
        /// </summary>
        private PhantomAssetBundle bundle1;
        private PhantomAssetBundle bundle2;

        public ILoveLucySlotGame() {
        }

        /// <summary>
        /// Only the pick round has a stats name. Every other ID, known or unknown, falls through to
        /// an empty string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID) {
            switch (iUniqueID) {
                case ILOVELUCY_BONUS_WINITAGAIN:
                    break;
                case ILOVELUCY_BONUS_AWARDWINITAGAIN:
                    break;
                case ILOVELUCY_BONUS_PICKEM:
                    return "Bonus";
                case ILOVELUCY_BONUS_CASCADE:
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// The slot type is set before base.Awake runs, so anything base.Awake reads already sees
        /// this game's type. The payline cycle rate is set afterwards, so it overrides whatever the
        /// base class set.
        /// </summary>
        public override void Awake() {
            m_eSlotType = SlotTypes.TORVOVAN_WIN_IT_AGAIN;
            base.Awake();
            m_fPaylineCycleRate = 1000.0f;
        }

        /// <summary>
        /// Runs the reel setup in dependency order: reel strips exist before InitReelProbs fills
        /// them, and SetSavedReels runs after the random start positions so a saved layout can
        /// replace them.
        /// </summary>
        public override void Init() {
            base.Init();

            InitPaylineRenderer();

            InitSymbolPays();

            InitReels();

            InitReelProbs();

            SetSavedReels();

            InitBonusCoords();

            // Resyncs the symbol sprites with the reels after SetSavedReels, since the sprites
            // were first tiled in InitPhantomSprites from whatever the reels held then.
            for (int looper = 0; looper < 5; looper++) {
                for (int looper1 = 0; looper1 < 3; looper1++) {
                    symbolSprites[looper, looper1].SetCurrentTile(indexToTile[slotReels[looper].GetReelSymbol(looper1 + 1)]);
                }
            }
        }

        /// <summary>
        /// Stores the version-control keyword string and logs the last-change information taken
        /// from it at TRIVIAL debug level.
        /// </summary>
        protected override void InitRevInfo() {revKeywordSubstitionIdString = "$Id: ILoveLucySlotGame.cs 22195 2014-01-30 17:28:28Z devuser $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }

        /// <summary>
        /// Ranks follow the IDs, with the wild ranked 0; the bonus symbol gets no rank here. Each
        /// AddSymbolPay call lists five pay values for one symbol ID.
        /// </summary>
        public override void InitSymbolPays() {
            base.InitSymbolPays();
            iSymbolRank[ILOVELUCY_SYMBOL_WILD] = 0;
            iSymbolRank[ILOVELUCY_SYMBOL_HEART] = 1;
            iSymbolRank[ILOVELUCY_SYMBOL_GOLD_TV] = 2;
            iSymbolRank[ILOVELUCY_SYMBOL_GREEN_TV] = 3;
            iSymbolRank[ILOVELUCY_SYMBOL_PINK_TV] = 4;
            iSymbolRank[ILOVELUCY_SYMBOL_BONGOS] = 5;
            iSymbolRank[ILOVELUCY_SYMBOL_PHONE] = 6;
            iSymbolRank[ILOVELUCY_SYMBOL_MEDICINE] = 7;
            AddSymbolPay(ILOVELUCY_SYMBOL_WILD, 0, 0, 0, 0, 500);
            AddSymbolPay(ILOVELUCY_SYMBOL_HEART, 0, 0, 20, 40, 500);
            AddSymbolPay(ILOVELUCY_SYMBOL_GOLD_TV, 0, 0, 15, 30, 300);
            AddSymbolPay(ILOVELUCY_SYMBOL_GREEN_TV, 0, 0, 10, 20, 150);
            AddSymbolPay(ILOVELUCY_SYMBOL_PINK_TV, 0, 0, 10, 20, 150);
            AddSymbolPay(ILOVELUCY_SYMBOL_BONGOS, 0, 0, 5, 10, 120);
            AddSymbolPay(ILOVELUCY_SYMBOL_PHONE, 0, 0, 5, 10, 120);
            AddSymbolPay(ILOVELUCY_SYMBOL_MEDICINE, 0, 0, 5, 10, 120);
            AddSymbolPay(ILOVELUCY_SYMBOL_BONUS, 0, 0, 0, 5, 50);
        }

        /// <summary>
        /// Every reel gets the same 15-entry strip and a random start position. Later spins take
        /// their symbols from mainReelWeights rather than from these strips, so the strips shape
        /// mainly the opening layout.
        /// </summary>
        public override void InitReelProbs() {
            base.InitReelProbs();

            int[] iReel1 = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x00, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            int[] iReel2 = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x00, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            int[] iReel3 = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x00, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            int[] iReel4 = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x00, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            int[] iReel5 = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x00, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

            // The second argument, 0x0F, is the strip length, 15, matching the array size.
            slotReels[0].InitReelStrip(iReel1, 0x0F);
            // Random.Range with int arguments excludes the upper bound, so the start position is
            // 0–14, a valid index into the 15-entry strip.
            slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, 15));
            slotReels[1].InitReelStrip(iReel2, 0x0F);
            slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, 15));
            slotReels[2].InitReelStrip(iReel3, 0x0F);
            slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, 15));
            slotReels[3].InitReelStrip(iReel4, 0x0F);
            slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, 15));
            slotReels[4].InitReelStrip(iReel5, 0x0F);
            slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, 15));
        }

        /// <summary>
        /// Adds the bundle-loading coroutine to the init queue. That coroutine must call
        /// EndInitCoroutine when it finishes, which is its last step.
        /// </summary>
        public override void AddInitAssetBundlesMethods() {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitAssetBundles());
        }

        /// <summary>
        /// Loads assets from two bundles in turn, yielding between loads to spread the work over
        /// frames. It fills jsonData, the movie sheets, fonts and every sample that later init
        /// methods read, and each bundle is unloaded once its loads are done.
        /// </summary>
        System.Collections.IEnumerator InitAssetBundles() {
            bundle1 = new PhantomAssetBundle();
            // Each bundle is created and initialised, then polled once per frame until
            // ReadyForLoad is true, before anything is loaded from it.
            bundle1.Init("ILoveLucy1.unity3d", ILoveLucyBundleVersion1);
            while (!bundle1.ReadyForLoad()) yield return null;

            string[] jsonFilenameArray = new string[]{
                "IloveLucy0",
                "IloveLucy1",
                "IloveLucy2",
                "IloveLucy3",
                "IloveLucy4",
                "IloveLucy5",
                "IloveLucy6",
                "IloveLucy7",
                "IloveLucy8",
                "IloveLucy9",
                "IloveLucy10",
                "IloveLucy11",
                "IloveLucy12",
                "IloveLucy13",
                "IloveLucy14",
                "IloveLucy15",
                "IloveLucy16",
                "IloveLucy17",
                "ILoveLucy_A0",
                "ILoveLucy_A1",
                "ILoveLucy_A2",
                "ILoveLucy_A3",
                "ILoveLucy_A4",
                "ILoveLucy_A5",
            };
            // Texture sheets are loaded one per frame under the same names as the JSON entries,
            // and passed to jsonData in matching order, so the two arrays must stay aligned index
            // by index.
            Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
            for (int looper = 0; looper < jsonFilenameArray.Length; looper++) {
                textureArray[looper] = bundle1.Load<Texture2D>(jsonFilenameArray[looper]);
                yield return null;
            }
            // jsonData describes texture regions by name. InitPhantomTextures and
            // InitPhantomTileMaps look their entries up by those names later.
            jsonData = new PhantomJSONData();
            jsonData.Load(bundle1, jsonFilenameArray, "", textureArray);
            yield return null;

            // Movie sheets 003–024 come from the first bundle and 000–002 from the second.
            // InitPhantomTileMaps joins all 25 in numeric order into one map.
            LUCY_MOVIES003Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.003");
            LUCY_MOVIES004Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.004");
            LUCY_MOVIES005Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.005");
            LUCY_MOVIES006Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.006");
            LUCY_MOVIES007Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.007");
            LUCY_MOVIES008Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.008");
            LUCY_MOVIES009Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.009");
            LUCY_MOVIES010Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.010");
            LUCY_MOVIES011Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.011");
            LUCY_MOVIES012Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.012");
            LUCY_MOVIES013Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.013");
            LUCY_MOVIES014Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.014");
            LUCY_MOVIES015Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.015");
            LUCY_MOVIES016Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.016");
            LUCY_MOVIES017Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.017");
            LUCY_MOVIES018Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.018");
            LUCY_MOVIES019Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.019");
            LUCY_MOVIES020Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.020");
            LUCY_MOVIES021Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.021");
            LUCY_MOVIES022Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.022");
            LUCY_MOVIES023Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.023");
            LUCY_MOVIES024Texture2D = bundle1.Load<Texture2D>("LUCY_MOVIES.024");

            // Unloaded only after every load from it, so the assets already taken out stay
            // referenced by the fields.
            bundle1.Unload();

            bundle2 = new PhantomAssetBundle();
            bundle2.Init("ILoveLucy2.unity3d", ILoveLucyBundleVersion2);

            while (!bundle2.ReadyForLoad()) yield return null;

            reelPlateTexture = bundle2.Load<Texture2D>("reelplate");
            MessageFontTexture2D = bundle2.Load<Texture2D>("MessageFont");
            BaseMeterFontTexture2D = bundle2.Load<Texture2D>("BaseMeterFont");
            WinMeterFontTexture2D = bundle2.Load<Texture2D>("WinMeterFont");

            LUCY_MOVIES000Texture2D = bundle2.Load<Texture2D>("LUCY_MOVIES.000");
            LUCY_MOVIES001Texture2D = bundle2.Load<Texture2D>("LUCY_MOVIES.001");
            LUCY_MOVIES002Texture2D = bundle2.Load<Texture2D>("LUCY_MOVIES.002");
            TallyFontTexture2D = bundle2.Load<Texture2D>("TallyFont");

            // Creates both trigger samples before loading into them. Index 1 is the one played for
            // the third bonus symbol.
            for (int i = 0; i < ILOVELUCY_NUMBER_OF_BONUS_TRIGGERS-1; i++) {
                bonusTriggerSounds[i] = new PhantomSample();
            }

            bonusTriggerSounds[0].LoadSound(bundle2, "BONUS_TRIG_1");
            bonusTriggerSounds[1].LoadSound(bundle2, "BONUS_TRIG_3");
            PICKING_LOOPSample = new PhantomSample();
            PICKING_LOOPSample.LoadSound(bundle2, "NewBonusMusicLoop");
            BONUS_ITEM_REVEAL_STATICSample = new PhantomSample();
            BONUS_ITEM_REVEAL_STATICSample.LoadSound(bundle2, "BONUS_ITEM_REVEAL_STATIC");
            ILLBonusIntroCombinedSample = new PhantomSample();
            ILLBonusIntroCombinedSample.LoadSound(bundle2, "ILLBonusIntroCombined");
            TwoX_REVEALSample = new PhantomSample();
            TwoX_REVEALSample.LoadSound(bundle2, "2X_REVEAL");
            REVEAL_ALLSample = new PhantomSample();
            REVEAL_ALLSample.LoadSound(bundle2, "REVEAL_ALL");
            redSamples[0] = new PhantomSample();
            redSamples[0].LoadSound(bundle2, "LUCY_BONUS_MOVIE_VITA_RED_1");
            redSamples[1] = new PhantomSample();
            redSamples[1].LoadSound(bundle2, "LUCY_BONUS_MOVIE_CHOCOLATE_RED");
            orangeSamples[0] = new PhantomSample();
            orangeSamples[0].LoadSound(bundle2, "LUCY_BONUS_MOVIE_FRUITHAT_ORANGE_1");
            orangeSamples[1] = new PhantomSample();
            orangeSamples[1].LoadSound(bundle2, "LUCY_BONUS_MOVIE_FREEZER_ORANGE");
            greenSamples[0] = new PhantomSample();
            greenSamples[0].LoadSound(bundle2, "LUCY_BONUS_MOVIE_COWBOYS_GREEN_3");
            greenSamples[1] = new PhantomSample();
            greenSamples[1].LoadSound(bundle2, "LUCY_BONUS_MOVIE_POKER_GREEN_1");
            purpleSamples[0] = new PhantomSample();
            purpleSamples[0].LoadSound(bundle2, "LUCY_BONUS_MOVIE_COW_PURPLE_1");
            purpleSamples[1] = new PhantomSample();
            purpleSamples[1].LoadSound(bundle2, "LUCY_BONUS_MOVIE_HILLBILLIES_PURPLE_4");
            // Sample names are numbered 1–9 while the array is 0–8, hence the +1.
            for (int looper = 0; looper < 9; looper++) {
                dropSounds[looper] = new PhantomSample();
                dropSounds[looper].LoadSound(bundle2, "REELDROP_" + (looper + 1));
            }
            for (int i = 0; i < 2; i++) {
                cascadeSounds[i] = new PhantomSample();
                cascadeSounds[i].LoadSound(bundle2, "CASCADE_" + (i + 1));
            }

            BONUS_PICKSample = new PhantomSample();
            BONUS_PICKSample.LoadSound(bundle2, "BONUS_PICK");
            BONUS_ITEM_PLACEDSample = new PhantomSample();
            BONUS_ITEM_PLACEDSample.LoadSound(bundle2, "BONUS_ITEM_PLACED");
            BONUS_ITEM_REVEAL_SPARKLESample = new PhantomSample();
            BONUS_ITEM_REVEAL_SPARKLESample.LoadSound(bundle2, "BONUS_ITEM_REVEAL_SPARKLE");
            BONUS_TALLY_SHORTSample = new PhantomSample();
            BONUS_TALLY_SHORTSample.LoadSound(bundle2, "BONUS_TALLY_SHORT");

            ZBELL_03a2Sample = new PhantomSample();
            ZBELL_03a2Sample.LoadSound(bundle2, "ZBELL_03a2");

            // Eight spin music tracks, loaded with an extra argument of 1 and cycled by
            // currentNorvaTixSampleIndex.
            for (int i = 0; i < 8; i++) {
                lucyNorvaTixSamples[i] = new PhantomSample();
                lucyNorvaTixSamples[i].LoadSound(bundle2, "NORVATIX_" + (i + 1), 1);
            }

            // Index 0 and index 1 are the two count-up sounds. PlayPayingOutSound picks index 1
            // when the win exceeds 201 times the bet per line.
            for (int i = 0; i < 2; i++) {
                lucyBangSamples[i] = new PhantomSample();
                lucyBangSamples[i].LoadSound(bundle2, "ILLBangUp" + (i + 1) + "NEW");
            }

            stingerSample = new PhantomSample();
            stingerSample.LoadSound(bundle2, "ILLStinger");

            bundle2.Unload();

            // Signals the init queue that this coroutine is finished; nothing after this point
            // runs inside it.
            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Builds textures from named jsonData regions sized against a 1280×720 reference screen.
        /// It needs InitAssetBundles to have finished, since jsonData and WIA_AssetsTexture2D must
        /// already be loaded.
        /// </summary>
        public override void InitPhantomTextures() {
            base.InitPhantomTextures();

            oneCentPhantomTexture = new PhantomTexture(jsonData, "OneCent_Texture", 1280, 720);
            pickemTVBackgroundTexture = new PhantomTexture(jsonData, "PickEmTVBackground", 1280, 720);

            helpButtonNext = new PhantomTexture(jsonData, "Help_ReturnButton", 1280, 720);
            helpButtonPrev = new PhantomTexture(jsonData, "Help_BackButton", 1280, 720);
            helpButtonReturn = new PhantomTexture(jsonData, "Help_NextButton", 1280, 720);

            pPage1_Texture = new PhantomTexture(jsonData, "Help_Page1", 1280, 720);
            pPage2_Texture = new PhantomTexture(jsonData, "Help_Page2", 1280, 720);
            pPage3_Texture = new PhantomTexture(jsonData, "Help_Page3", 1280, 720);
            pPage4_Texture = new PhantomTexture(jsonData, "Help_Page4", 1280, 720);
            pPage5_Texture = new PhantomTexture(jsonData, "Help_Page5", 1280, 720);
            pPage6_Texture = new PhantomTexture(jsonData, "Help_Page6", 1280, 720);


            // Row 0 of each colour is variant 0 and row 1 is variant 1. The piece order within a
            // row matches the clip points left to right.
            greenClipPhantomTextures[0,0] = new PhantomTexture(jsonData, "Film_green_Cowboys1_Texture", 1280, 720);
            greenClipPhantomTextures[0,1] = new PhantomTexture(jsonData, "Film_green_Cowboys2_Texture", 1280, 720);
            greenClipPhantomTextures[0,2] = new PhantomTexture(jsonData, "Film_green_Cowboys3_Texture", 1280, 720);           
            purpleClipPhantomTextures[0,0] = new PhantomTexture(jsonData, "Film_purple_Cow_1_Texture", 1280, 720);
            purpleClipPhantomTextures[0,1] = new PhantomTexture(jsonData, "Film_purple_Cow_2_Texture", 1280, 720);
            purpleClipPhantomTextures[0,2] = new PhantomTexture(jsonData, "Film_purple_Cow_3_Texture", 1280, 720);            
            orangeClipPhantomTextures[0,0] = new PhantomTexture(jsonData, "Film_orange_Fruithat1_Texture", 1280, 720);
            orangeClipPhantomTextures[0,1] = new PhantomTexture(jsonData, "Film_orange_Fruithat2_Texture", 1280, 720);
            orangeClipPhantomTextures[0,2] = new PhantomTexture(jsonData, "Film_orange_Fruithat3_Texture", 1280, 720);
            orangeClipPhantomTextures[0,3] = new PhantomTexture(jsonData, "Film_orange_Fruithat4_Texture", 1280, 720);
            redClipPhantomTextures[0,0] = new PhantomTexture(jsonData, "Film_red_Vita1_Texture", 1280, 720);
            redClipPhantomTextures[0,1] = new PhantomTexture(jsonData, "Film_red_Vita2_Texture", 1280, 720);
            redClipPhantomTextures[0,2] = new PhantomTexture(jsonData, "Film_red_Vita3_Texture", 1280, 720);
            redClipPhantomTextures[0,3] = new PhantomTexture(jsonData, "Film_red_Vita4_Texture", 1280, 720);
            redClipPhantomTextures[0,4] = new PhantomTexture(jsonData, "Film_red_Vita5_Texture", 1280, 720);

            greenClipPhantomTextures[1,0] = new PhantomTexture(jsonData, "Film_green_Poker1_Texture", 1280, 720);
            greenClipPhantomTextures[1,1] = new PhantomTexture(jsonData, "Film_green_Poker2_Texture", 1280, 720);
            greenClipPhantomTextures[1,2] = new PhantomTexture(jsonData, "Film_green_Poker3_Texture", 1280, 720);           
            purpleClipPhantomTextures[1,0] = new PhantomTexture(jsonData, "TV_purple_Hillbillies_1_Texture", 1280, 720);
            purpleClipPhantomTextures[1,1] = new PhantomTexture(jsonData, "TV_purple_Hillbillies_2_Texture", 1280, 720);
            purpleClipPhantomTextures[1,2] = new PhantomTexture(jsonData, "TV_purple_Hillbillies_3_Texture", 1280, 720);            
            orangeClipPhantomTextures[1,0] = new PhantomTexture(jsonData, "Film_orange_Freezer1_Texture", 1280, 720);
            orangeClipPhantomTextures[1,1] = new PhantomTexture(jsonData, "Film_orange_Freezer2_Texture", 1280, 720);
            orangeClipPhantomTextures[1,2] = new PhantomTexture(jsonData, "Film_orange_Freezer3_Texture", 1280, 720);
            orangeClipPhantomTextures[1,3] = new PhantomTexture(jsonData, "Film_orange_Freezer4_Texture", 1280, 720);
            redClipPhantomTextures[1,0] = new PhantomTexture(jsonData, "Film_red_Choco1_Texture", 1280, 720);
            redClipPhantomTextures[1,1] = new PhantomTexture(jsonData, "Film_red_Choco2_Texture", 1280, 720);
            redClipPhantomTextures[1,2] = new PhantomTexture(jsonData, "Film_red_Choco3_Texture", 1280, 720);
            redClipPhantomTextures[1,3] = new PhantomTexture(jsonData, "Film_red_Choco4_Texture", 1280, 720);
            redClipPhantomTextures[1,4] = new PhantomTexture(jsonData, "Film_red_Choco5_Texture", 1280, 720);

            // Filled by enum value, so every PickemPrizeTypes entry below COUNT gets an icon.
            // RenderPickemStuff indexes this array by the prize cast to int.
            pickemPrizeIcons[(int)PickemPrizeTypes.MULTIPLY_2X] = new PhantomTexture(jsonData, "GridItem_2X_Texture", 1280, 720);
            pickemPrizeIcons[(int)PickemPrizeTypes.MULTIPLY_3X] = new PhantomTexture(jsonData, "GridItem_3X_Texture", 1280, 720);
            pickemPrizeIcons[(int)PickemPrizeTypes.REWARD_ALL] = new PhantomTexture(jsonData, "GridItem_ALL_Texture", 1280, 720);
            pickemPrizeIcons[(int)PickemPrizeTypes.GREEN_CLIP] = new PhantomTexture(jsonData, "GridItem_GREEN_Texture", 1280, 720);
            pickemPrizeIcons[(int)PickemPrizeTypes.ORANGE_CLIP] = new PhantomTexture(jsonData, "GridItem_ORANGE_Texture", 1280, 720);
            pickemPrizeIcons[(int)PickemPrizeTypes.PURPLE_CLIP] = new PhantomTexture(jsonData, "GridItem_PURPLE_Texture", 1280, 720);
            pickemPrizeIcons[(int)PickemPrizeTypes.RED_CLIP] = new PhantomTexture(jsonData, "GridItem_RED_Texture", 1280, 720);

            // Entry n is shown when n+1 tiers are completed in one reveal.
            bonusNumberWonTextures[0] = new PhantomTexture(jsonData, "PrizesAwarded1_Texture", 1280, 720);
            bonusNumberWonTextures[1] = new PhantomTexture(jsonData, "PrizesAwarded2_Texture", 1280, 720);
            bonusNumberWonTextures[2] = new PhantomTexture(jsonData, "PrizesAwarded3_Texture", 1280, 720);
            bonusNumberWonTextures[3] = new PhantomTexture(jsonData, "PrizesAwarded4_Texture", 1280, 720);
            bonusTallyBackground = new PhantomTexture(jsonData, "Background", 1280, 720);


            pickemBackgroundPhantomTexture = new PhantomTexture(jsonData, "Bonus_Background_Texture", 1280, 720);
            pickemHeart = new PhantomTexture(jsonData, "ILoveLucy_HeartAnim1A", 1280, 720);
            pickemHeartMO = new PhantomTexture(jsonData, "ILoveLucy_HeartAnim1B", 1280, 720);
            helpPays = new PhantomTexture(jsonData, "HelpPaysOC_Texture", 1280, 720);
            helpPaysMO = new PhantomTexture(jsonData, "HelpPaysMO_Texture", 1280, 720);
            spinButton = new PhantomTexture(jsonData, "SpinMO_Texture", 1280, 720);

            // Arrow sprites cut from the shared win-it-again atlas. Sizes are pixels over
            // 1280×720, and the UV rectangles are pixels over a 1024×512 sheet. Example: the
            // vertical arrow draws 50×112 px from a 200×224 px region.
            verticalArrowPhantomTexture = new PhantomTexture(WIA_AssetsTexture2D, 50.0f / 1280, 112.0f / 720, new PhantomRect(716.0f / 1024, 6.0f / 512, 200.0f / 1024, 224.0f / 512));
            leftArrowPhantomTexture = new PhantomTexture(WIA_AssetsTexture2D, 42.0f / 1280, 38.0f / 720, new PhantomRect(508.0f / 1024, 386.0f / 512, 168.0f / 1024, 76.0f / 512));
            rightArrowPhantomTexture = new PhantomTexture(WIA_AssetsTexture2D, 42.0f / 1280, 38.0f / 720, new PhantomRect(716.0f / 1024, 238.0f / 512, 168.0f / 1024, 76.0f / 512));
        }

        /// <summary>
        /// Creates the tile maps for symbols, hit and trigger animations, the pick screens and the
        /// movies. It relies on jsonData and the movie sheet textures that the bundle coroutine
        /// loaded.
        /// </summary>
        public override void InitPhantomTileMaps() {
            base.InitPhantomTileMaps();


            pickemHeartAnimationTileMap = new PhantomTileMap(jsonData, "HeartAnim", 1280, 720);
            staticTileMap = new PhantomTileMap(jsonData, "RevealStatic", 1280, 720, 1.2f, 2f);
            iLoveLucySymbolAnimsPhantomTileMap = new PhantomTileMap(jsonData, "BonusTrigger", 1280, 720);
            staticSymbolsPhantomTileMap = new PhantomTileMap(jsonData, "SymbolsStatic", 1280, 720);
            iLoveLucySymbolAnimsHitPhantomTileMap = new PhantomTileMap(jsonData, "BonusHit", 1280, 720);
            introTileMap = new PhantomTileMap(jsonData, "TransitionMovie", 1280, 720, 2f, 2.2f);
            revealsPhantomTileMap = new PhantomTileMap(jsonData, "Reveals", 1280, 720);
            winItAgainStreakyBurstSmallTileMap = new PhantomTileMap(StreakyBurstTexture2D, 77.0f / 1280, 1.0f / 9.0f, 62f, 62f, 16, 2, 1, 1024, 128);
            // All 25 movie sheets are joined into this single map in numeric order. The eight clip
            // ranges in InitAnimatingTileMaps are tile numbers in this map, so reordering or
            // dropping a sheet changes which frames those ranges name.
            movieTileMap = new PhantomTileMap(LUCY_MOVIES000Texture2D, 139.0f/640, 108.0f/360, 139.0f, 108.0f, 7, 9, 1, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES001Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES002Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES003Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES004Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES005Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES006Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES007Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES008Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES009Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES010Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES011Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES012Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES013Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES014Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES015Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES016Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES017Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES018Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES019Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES020Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES021Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES022Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES023Texture2D, 7, 9, 1024, 1024);
            movieTileMap.AddTexture(LUCY_MOVIES024Texture2D, 7, 9, 1024, 1024);
        }

        /// <summary>
        /// Replaces the base symbol animations with one entry per symbol ID. It also defines the
        /// intro movie and the eight clip movies as tile ranges of movieTileMap.
        /// </summary>
        public override void InitAnimatingTileMaps() {
            base.InitAnimatingTileMaps();

            animatingSymbolCount = 9;
            animatingSymbols = new AnimatingTileMap[animatingSymbolCount];

            // The third argument is the static tile and matches indexToTile for the same ID.
            // Example: the bongos (ID 5) use tile 6.
            animatingSymbols[ILOVELUCY_SYMBOL_WILD] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 0, 0, -1, 30.0f, false);
            animatingSymbols[ILOVELUCY_SYMBOL_HEART] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 1, 0, -1, 30.0f, false);
            animatingSymbols[ILOVELUCY_SYMBOL_GOLD_TV] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 2, 0, -1, 10.0f, false);
            animatingSymbols[ILOVELUCY_SYMBOL_GREEN_TV] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 3, 0, -1, 10.0f, false);
            animatingSymbols[ILOVELUCY_SYMBOL_PINK_TV] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 4, 0, -1, 10.0f, false);
            animatingSymbols[ILOVELUCY_SYMBOL_BONGOS] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 6, 0, -1, 10.0f, false);
            animatingSymbols[ILOVELUCY_SYMBOL_PHONE] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 7, 0, -1, 10.0f, false);
            animatingSymbols[ILOVELUCY_SYMBOL_MEDICINE] = new AnimatingTileMap(staticSymbolsPhantomTileMap, null, 8, 0, -1, 10.0f, false);
            // Only the bonus symbol has an animation map: 24 frames at 24 fps, about one second.
            animatingSymbols[ILOVELUCY_SYMBOL_BONUS] = new AnimatingTileMap(staticSymbolsPhantomTileMap, iLoveLucySymbolAnimsPhantomTileMap, 9, 0, 24, 24.0f, false);
            // The eight ranges run back to back with no gaps or overlap: 0–148, 149–355, 356–560,
            // 561–765, 766–970, 971–1176, 1177–1382 and 1383–1559. Together they cover tiles 0 to
            // 1559.
            purpleMovies[0] = new AnimatingTileMap(movieTileMap, 356, 560, 12.0f, false);
            purpleMovies[1] = new AnimatingTileMap(movieTileMap, 971, 1176, 12.0f, false);
            greenMovies[0] = new AnimatingTileMap(movieTileMap, 149, 355, 12.0f, false);
            greenMovies[1] = new AnimatingTileMap(movieTileMap, 1177, 1382, 12.0f, false);
            orangeMovies[0] = new AnimatingTileMap(movieTileMap, 766, 970, 12.0f, false);
            orangeMovies[1] = new AnimatingTileMap(movieTileMap, 561, 765, 12.0f, false);
            redMovies[0] = new AnimatingTileMap(movieTileMap, 1383, 1559, 12.0f, false);
            redMovies[1] = new AnimatingTileMap(movieTileMap, 0, 148, 12.0f, false);
            // Intro transition played when a pick round opens. UpdatePickem leaves the opening
            // phase once it stops animating.
            introMovie = new AnimatingTileMap(introTileMap, 0, 120, 7.0f, false);
        }

        /// <summary>
        /// Builds the message, base meter, win meter and tally fonts from textures loaded by the
        /// bundle coroutine. Each font's characters are registered with pixel widths.
        /// </summary>
        public override void InitPhantomFonts() {

            base.InitPhantomFonts();

            //MESSAGE FONT----------------------------------
            int[] fontWidths = new int[]{
	                0, 18, 9, 9, 9, 9, 9, 9, 9, 64, 0, 9, 9, 0, 9, 9, 9, 9, 9, 9,
	                9, 9, 9, 9, 9, 9, 9, 9, 0, 0, 0, 0,
	                3, 5, 7, 12, 10, 13, 11, 4, 6, 6, 5, 10, 3, 6, 4, 8,
	                10, 7, 10, 10, 9, 10, 10, 7, 10, 10, 4, 4, 10, 10, 10, 10,
	                15, 9, 11, 11, 11, 8, 8, 10, 11, 5, 6, 10, 7, 14, 10, 10,
	                10, 10, 10, 10, 9, 10, 9, 15, 9, 9, 8, 5, 8, 5, 9, 11,
	                6, 10, 10, 9, 10, 10, 6, 10, 10, 5, 5, 9, 5, 15, 10, 10,
	                10, 10, 7, 9, 6, 10, 7, 13, 7, 9, 7, 7, 5, 7, 10, 5,
	                10, 0, 3, 8, 7, 11, 10, 10, 6, 19, 10, 4, 13, 0, 8, 0,
	                0, 3, 3, 7, 7, 7, 10, 19, 6, 15, 9, 4, 15, 0, 7, 9,
	                3, 5, 10, 10, 10, 9, 5, 9, 6, 15, 6, 7, 10, 6, 15, 11,
	                7, 10, 6, 6, 6, 9, 11, 6, 6, 5, 6, 7, 12, 12, 13, 10,
	                9, 9, 9, 9, 9, 9, 14, 11, 8, 8, 8, 8, 5, 5, 5, 5,
	                11, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 9, 10, 10,
	                10, 10, 10, 10, 10, 10, 14, 9, 10, 10, 10, 10, 5, 5, 5, 5,
	                10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 9, 10, 9
	            };
            // The message font takes its character widths from the table above, one per character
            // code, 256 entries in all.
            lucyMessageFont = new PhantomFont(MessageFontTexture2D, 32, 32, 16, 512, 512);
            lucyMessageFont.SetPixelPerScreenDimensions(1280, 720);
            lucyMessageFont.AddStandardAsciiCharacters(fontWidths, MAX_SYMBOL_COUNT);
            //-----------------------------------------------

            //BASE METER FONT---------------------------------
            lucyBaseMeterFont = new PhantomFont(BaseMeterFontTexture2D, 21, 64, 13, 512, 64);
            // Meter fonts are scaled against the 1280×720 reference screen like the textures. Only
            // the characters registered here can be drawn with them.
            lucyBaseMeterFont.SetPixelPerScreenDimensions(1280, 720);
            lucyBaseMeterFont.AddCharacter('0', 21);
            lucyBaseMeterFont.AddCharacter('1', 16);
            lucyBaseMeterFont.AddCharacter('2', 21);
            lucyBaseMeterFont.AddCharacter('3', 21);
            lucyBaseMeterFont.AddCharacter('4', 21);
            lucyBaseMeterFont.AddCharacter('5', 21);
            lucyBaseMeterFont.AddCharacter('6', 21);
            lucyBaseMeterFont.AddCharacter('7', 18);
            lucyBaseMeterFont.AddCharacter('8', 21);
            lucyBaseMeterFont.AddCharacter('9', 21);
            lucyBaseMeterFont.AddCharacter('0', 9);
            lucyBaseMeterFont.AddCharacter(',', 9);
            lucyBaseMeterFont.AddCharacter('$', 21);
            //-----------------------------------------------

            //WIN METER FONT----------------------------------
            lucyWinMeterFont = new PhantomFont(WinMeterFontTexture2D, 36, 128, 13, 512, 128);
            lucyWinMeterFont.SetPixelPerScreenDimensions(1280, 720);
            lucyWinMeterFont.AddCharacter('0', 36);
            lucyWinMeterFont.AddCharacter('1', 36);
            lucyWinMeterFont.AddCharacter('2', 36);
            lucyWinMeterFont.AddCharacter('3', 36);
            lucyWinMeterFont.AddCharacter('4', 36);
            lucyWinMeterFont.AddCharacter('5', 36);
            lucyWinMeterFont.AddCharacter('6', 36);
            lucyWinMeterFont.AddCharacter('7', 36);
            lucyWinMeterFont.AddCharacter('8', 36);
            lucyWinMeterFont.AddCharacter('9', 36);
            lucyWinMeterFont.AddCharacter('.', 12);
            lucyWinMeterFont.AddCharacter('$', 12);
            lucyWinMeterFont.AddCharacter('0', 36);

            // Tally font for the final award. It covers digits, '.', ',' and '$', so the strings
            // from GetCreditsString must use only those characters to render fully.
            bonusTallyFont = new PhantomFont(TallyFontTexture2D, 66, 128, 13, 1024, 128);
            bonusTallyFont.SetPixelPerScreenDimensions(1280, 720);
            bonusTallyFont.AddCharacter('0', 61);
            bonusTallyFont.AddCharacter('1', 45);
            bonusTallyFont.AddCharacter('2', 61);
            bonusTallyFont.AddCharacter('3', 61);
            bonusTallyFont.AddCharacter('4', 64);
            bonusTallyFont.AddCharacter('5', 61);
            bonusTallyFont.AddCharacter('6', 61);
            bonusTallyFont.AddCharacter('7', 50);
            bonusTallyFont.AddCharacter('8', 61);
            bonusTallyFont.AddCharacter('9', 61);
            bonusTallyFont.AddCharacter('.', 22);
            bonusTallyFont.AddCharacter(',', 22);
            bonusTallyFont.AddCharacter('$', 63);
            //-----------------------------------------------

        }

        /// <summary>
        /// Anchor positions are screen fractions. Example: 0.4515625 × 1280 = 578 px, the shared x
        /// of the feature bet and cascade count texts.
        /// </summary>
        public override void InitPhantomTexts() {
            base.InitPhantomTexts();

            featureBetText = new PhantomText(lucyBaseMeterFont);
            featureBetText.SetAnchorPosition(0.4515625f, 0.788888888888889f);
            // The four award labels run left to right in the same colour order as bonusAwards:
            // green, purple, orange, red. Their x positions fall at about 326, 489, 674 and 907
            // px, beneath each clip group.
            for (int looper = 0; looper < 4; looper++) {
                bonusAwardText[looper] = new PhantomText(winItAgainWinFont);
            }
            bonusAwardText[0].SetAnchorPosition(0.2546875f, 0.819444444444444f);
            bonusAwardText[1].SetAnchorPosition(0.38203125f, 0.819444444444444f);
            bonusAwardText[2].SetAnchorPosition(0.52617188f, 0.819444444444444f);
            bonusAwardText[3].SetAnchorPosition(0.70859375f, 0.819444444444444f);
            bonusBetText = new PhantomText(winItAgainWinFont);
            bonusBetText.SetAnchorPosition(0.66640625f, 0.6347222222222222f);
            bonusTotalAwardText = new PhantomText(winItAgainTotalFont);
            bonusTotalAwardText.SetAnchorPosition(0.644921875f, 0.518055555555556f);
            cascadeCountText = new PhantomText(winItAgainWinFont);
            cascadeCountText.SetAnchorPosition(0.4515625f,0.6625f);
            // Middle and centre alignment make the anchor the visual centre of the tally amount,
            // whatever its length.
            bonusTallyText = new PhantomText(bonusTallyFont);
            bonusTallyText.SetAnchorPosition(0.5f, 0.4166666666666667f);
            bonusTallyText.SetMiddleAligned();
            bonusTallyText.SetCenterAligned();
        }

        /// <summary>
        /// Creates all sprites. The symbol sprites read indexToTile and the reels, and the clip
        /// sprites read the clip points, all filled in InitPreAssetVariables, so those values must
        /// already be set.
        /// </summary>
        public override void InitPhantomSprites() {
            base.InitPhantomSprites();

            for (int looperReel = 0; looperReel < 5; looperReel++) {
                for (int looperRow = 0; looperRow < 3; looperRow++) {
                    symbolSprites[looperReel, looperRow] = new PhantomSprite(staticSymbolsPhantomTileMap);
                    symbolSprites[looperReel, looperRow].SetCurrentTile(indexToTile[slotReels[looperReel].GetReelSymbol(looperRow + 1)]);
                    symbolSprites[looperReel, looperRow].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(looperReel, looperRow + 1, m_eSlotType));
                }
            }

            // Hit-animation sprites start hidden and are shown only by queued actions when a bonus
            // symbol lands.
            for (int looperReel = 0; looperReel < 5; looperReel++) {
                for (int looperRow = 0; looperRow < 3; looperRow++) {
                    bonusTriggerSprites[looperReel, looperRow] = new PhantomSprite(iLoveLucySymbolAnimsHitPhantomTileMap);
                    bonusTriggerSprites[looperReel, looperRow].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(looperReel, looperRow + 1, m_eSlotType));
                    bonusTriggerSprites[looperReel, looperRow].SetVisible(false);
                }
            }
            // Vertical arrows sit at x 256 and 1026 px, at y 424, 297 and 170 px for levels 0–2.
            // Horizontal arrows sit at y 35 px, the left ones at x 280, 335 and 390 and the right
            // ones at 825, 775 and 725. All start fully faded out.
            for (int looper = 0; looper < 2; looper++) {
                for (int looper1 = 0; looper1 < 3; looper1++) {
                    verticalArrowSprites[looper, looper1] = new PhantomSprite(verticalArrowPhantomTexture);
                    verticalArrowSprites[looper, looper1].SetMidPosition((256+770*looper)/1280.0f, (424 - 127*looper1) / 720.0f);
                    verticalArrowSprites[looper, looper1].SetFadeLevel(0.0f);
                    horizontalArrowSprites[looper, looper1] = new PhantomSprite(looper == 0 ? leftArrowPhantomTexture : rightArrowPhantomTexture);
                    horizontalArrowSprites[looper, looper1].SetMidPosition(((looper == 0) ? 280 + 55*looper1 : 825 - 50*looper1)/1280.0f, 35.0f / 720.0f);
                    horizontalArrowSprites[looper, looper1].SetFadeLevel(0.0f);
                }
            }
            // A single heart animation plays over whichever cell is picked. The four clip hearts
            // play at the piece slots.
            pickemHeartAnimationSprite = new PhantomSprite(pickemHeartAnimationTileMap);
            pickemHeartAnimationSprite.SetVisible(false);
            for (int looper = 0; looper < 4; looper++) {
                clipHeartAnimationSprites[looper] = new PhantomSprite(pickemHeartAnimationTileMap);
                clipHeartAnimationSprites[looper].SetVisible(false);
            }
            // Each variant's piece sprites share the same slot positions. Only the selected
            // variant's sprites are ever made visible.
            for (int looper = 0; looper < 3; looper++) {
                for (int looper1 = 0; looper1 < 2; looper1++) {
                    greenClipPhantomSprites[looper1,looper] = new PhantomSprite(greenClipPhantomTextures[looper1,looper]);
                    greenClipPhantomSprites[looper1,looper].SetMidPosition(greenClipPoints[looper]);
                }
            }
            for (int looper = 0; looper < 3; looper++) {
                for (int looper1 = 0; looper1 < 2; looper1++) {
                    purpleClipPhantomSprites[looper1,looper] = new PhantomSprite(purpleClipPhantomTextures[looper1,looper]);
                    purpleClipPhantomSprites[looper1,looper].SetMidPosition(purpleClipPoints[looper]);
                }
            }
            for (int looper = 0; looper < 4; looper++) {
                for (int looper1 = 0; looper1 < 2; looper1++) {
                    orangeClipPhantomSprites[looper1,looper] = new PhantomSprite(orangeClipPhantomTextures[looper1,looper]);
                    orangeClipPhantomSprites[looper1,looper].SetMidPosition(orangeClipPoints[looper]);
                }
            }
            for (int looper = 0; looper < 5; looper++) {
                for (int looper1 = 0; looper1 < 2; looper1++) {
                    redClipPhantomSprites[looper1,looper] = new PhantomSprite(redClipPhantomTextures[looper1,looper]);
                    redClipPhantomSprites[looper1,looper].SetMidPosition(redClipPoints[looper]);
                }
            }
            // The static burst and the reveal screen sit on the TV area near (853, 173) px.
            staticSprite = new PhantomSprite(staticTileMap);
            staticSprite.SetVisible(false);
            staticSprite.SetMidPosition(853.5f/1280.0f, 173.0f/720.0f);
            revealsSprite = new PhantomSprite(revealsPhantomTileMap);
            revealsSprite.SetMidPosition(852.5f/1280.0f, 168.0f/720.0f);
            for (int looper = 0; looper < 4; looper++) {
                bonusNumberWonSprites[looper] = new PhantomSprite(bonusNumberWonTextures[looper]);
                bonusNumberWonSprites[looper].SetMidPosition(0.6625f, 352.0f/720.0f);
            }
            // The burst sprites copy the horizontal arrow positions, so they must be created after
            // those arrows.
            for (int looper = 0; looper < 2; looper++) {
                for (int looper2 = 0; looper2 < 3; looper2++) {
                    winItAgainStreakyBurstArrowSprites[looper, looper2] = new PhantomSprite(winItAgainStreakyBurstSmallTileMap);
                    winItAgainStreakyBurstArrowSprites[looper, looper2].SetMidPosition(horizontalArrowSprites[looper, looper2].GetMidPosition());
                    winItAgainStreakyBurstArrowSprites[looper, looper2].SetVisible(false);
                }
            }
        }
                
        /// <summary>
        /// The help button opens the paycharts through HandleMenuButton and is bound to the Period
        /// key. Its hit area is 56×54 px at (243, 530).
        /// </summary>
        public override void InitButtons() {
            base.InitButtons();

            lucyHelpButton = new PhantomButton(new PhantomRect(243.0f/1280.0f, 530.0f/720.0f, 56.0f/1280.0f, 54.0f/720.0f),
                                                new PhantomRect(243.0f/1280.0f, 530.0f/720.0f, 56.0f/1280.0f, 54.0f/720.0f),
                                                helpPays,
                                                helpPaysMO,
                                                helpPays,
                                                helpPays);
            lucyHelpButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleMenuButton);
            lucyHelpButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            lucyHelpButton.SetKeybind(KeyCode.Period);

            // The reel-plate spin button reuses the play and repeat-bet handler, so it behaves
            // like that button.
            if (displayReelplateSpinButton) {
                lucyPlayButton = new PhantomButton(new PhantomRect(949.0f / 1280.0f, 491.0f / 720.0f, 93.0f / 1280.0f, 105.0f / 720.0f),
                                       new PhantomRect(949.0f / 1280.0f, 491.0f / 720.0f, 93.0f / 1280.0f, 105.0f / 720.0f),
                                       null,
                                       spinButton,
                                       null,
                                       null);
                lucyPlayButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePlayRepeatBetButtonEvent);
                lucyPlayButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            }
        }

        /// <summary>
        /// Switches the base meters to this game's fonts. The win text's anchor is moved 3 px right
        /// and 20 px along y from the base position.
        /// </summary>
        public override void InitPostAssetVariables() {
            base.InitPostAssetVariables();

            torvovanMessageStrokeText.SetFont(lucyMessageFont);
            creditsText.SetFont(lucyBaseMeterFont);
            betText.SetFont(lucyBaseMeterFont);
            winText.SetFont(lucyWinMeterFont);
            winText.SetAnchorPosition(winText.GetAnchorPosition().x + 3.0f / 1280.0f, winText.GetAnchorPosition().y + 20.0f / 720.0f);
        }

        /// <summary>
        /// Sets game constants, symbol tile and weight tables, and screen layouts before any assets
        /// load. Several later init methods read these fields.
        /// </summary>
        public override void InitPreAssetVariables() {
            base.InitPreAssetVariables();

            m_eSubGameState = ILoveLucyStates.SHOWING_OPENING_MOVIE;
            animatingSymbolCount = 9;
            m_iNumberOfPaylines = 27;
            m_iNumberOfPaycharts = 6;
            m_iFeatureBet = 13;
            m_iPaylinesBetCount = 27;
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iNumberOfSmallPaySounds = ILOVELUCY_NUMBER_OF_SMALL_PAY_SOUNDS;
            m_iNumberOfNormalPayCounterLoops = ILOVELUCY_NUMBER_OF_COUNTER_LOOPS;

            indexToTile[ILOVELUCY_SYMBOL_WILD] = 0;
            indexToTile[ILOVELUCY_SYMBOL_HEART] = 1;
            indexToTile[ILOVELUCY_SYMBOL_GOLD_TV] = 2;
            indexToTile[ILOVELUCY_SYMBOL_GREEN_TV] = 3;
            indexToTile[ILOVELUCY_SYMBOL_PINK_TV] = 4;
            indexToTile[ILOVELUCY_SYMBOL_BONGOS] = 6;
            indexToTile[ILOVELUCY_SYMBOL_PHONE] = 7;
            indexToTile[ILOVELUCY_SYMBOL_MEDICINE] = 8;
            indexToTile[ILOVELUCY_SYMBOL_BONUS] = 9;

            m_bDoneACollapse = false;
            cascadeCount = 0;

            // One main table and one cascade table for each of the five reels, filled below.
            for (int i = 0; i < 5; i++) {
                mainReelWeights[i] = new PhantomWeightTable();
                cascadeReelWeights[i] = new PhantomWeightTable();
            }

            // Weights are relative within each table. Reel 0 adds up to 100, so wild and bonus
            // each carry 1 of 100. The other main tables add up to 350, 75, 70 and 70.
            mainReelWeights[0].Add(ILOVELUCY_SYMBOL_HEART, 1);
            mainReelWeights[0].Add(ILOVELUCY_SYMBOL_GOLD_TV, 6);
            mainReelWeights[0].Add(ILOVELUCY_SYMBOL_GREEN_TV, 15);
            mainReelWeights[0].Add(ILOVELUCY_SYMBOL_PINK_TV, 16);
            mainReelWeights[0].Add(ILOVELUCY_SYMBOL_BONGOS, 20);
            mainReelWeights[0].Add(ILOVELUCY_SYMBOL_PHONE, 20);
            mainReelWeights[0].Add(ILOVELUCY_SYMBOL_MEDICINE, 20);
            mainReelWeights[0].Add(ILOVELUCY_SYMBOL_WILD, 1);
            mainReelWeights[0].Add(ILOVELUCY_SYMBOL_BONUS, 1);

            mainReelWeights[1].Add(ILOVELUCY_SYMBOL_HEART, 40);
            mainReelWeights[1].Add(ILOVELUCY_SYMBOL_GOLD_TV, 61);
            mainReelWeights[1].Add(ILOVELUCY_SYMBOL_GREEN_TV, 61);
            mainReelWeights[1].Add(ILOVELUCY_SYMBOL_PINK_TV, 60);
            mainReelWeights[1].Add(ILOVELUCY_SYMBOL_BONGOS, 40);
            mainReelWeights[1].Add(ILOVELUCY_SYMBOL_PHONE, 40);
            mainReelWeights[1].Add(ILOVELUCY_SYMBOL_MEDICINE, 40);
            mainReelWeights[1].Add(ILOVELUCY_SYMBOL_WILD, 4);
            mainReelWeights[1].Add(ILOVELUCY_SYMBOL_BONUS, 4);

            mainReelWeights[2].Add(ILOVELUCY_SYMBOL_HEART, 11);
            mainReelWeights[2].Add(ILOVELUCY_SYMBOL_GOLD_TV, 14);
            mainReelWeights[2].Add(ILOVELUCY_SYMBOL_GREEN_TV, 12);
            mainReelWeights[2].Add(ILOVELUCY_SYMBOL_PINK_TV, 9);
            mainReelWeights[2].Add(ILOVELUCY_SYMBOL_BONGOS, 9);
            mainReelWeights[2].Add(ILOVELUCY_SYMBOL_PHONE, 9);
            mainReelWeights[2].Add(ILOVELUCY_SYMBOL_MEDICINE, 9);
            mainReelWeights[2].Add(ILOVELUCY_SYMBOL_WILD, 1);
            mainReelWeights[2].Add(ILOVELUCY_SYMBOL_BONUS, 1);

            mainReelWeights[3].Add(ILOVELUCY_SYMBOL_HEART, 4);
            mainReelWeights[3].Add(ILOVELUCY_SYMBOL_GOLD_TV, 10);
            mainReelWeights[3].Add(ILOVELUCY_SYMBOL_GREEN_TV, 10);
            mainReelWeights[3].Add(ILOVELUCY_SYMBOL_PINK_TV, 11);
            mainReelWeights[3].Add(ILOVELUCY_SYMBOL_BONGOS, 11);
            mainReelWeights[3].Add(ILOVELUCY_SYMBOL_PHONE, 11);
            mainReelWeights[3].Add(ILOVELUCY_SYMBOL_MEDICINE, 11);
            mainReelWeights[3].Add(ILOVELUCY_SYMBOL_WILD, 1);
            mainReelWeights[3].Add(ILOVELUCY_SYMBOL_BONUS, 1);

            mainReelWeights[4].Add(ILOVELUCY_SYMBOL_HEART, 8);
            mainReelWeights[4].Add(ILOVELUCY_SYMBOL_GOLD_TV, 10);
            mainReelWeights[4].Add(ILOVELUCY_SYMBOL_GREEN_TV, 12);
            mainReelWeights[4].Add(ILOVELUCY_SYMBOL_PINK_TV, 12);
            mainReelWeights[4].Add(ILOVELUCY_SYMBOL_BONGOS, 10);
            mainReelWeights[4].Add(ILOVELUCY_SYMBOL_PHONE, 8);
            mainReelWeights[4].Add(ILOVELUCY_SYMBOL_MEDICINE, 8);
            mainReelWeights[4].Add(ILOVELUCY_SYMBOL_WILD, 1);
            mainReelWeights[4].Add(ILOVELUCY_SYMBOL_BONUS, 1);

            // Cascade refills use different weights. Reel 0 adds up to 65 with wild at 7, compared
            // with 1 of 100 in the main table, so refills there are more likely to bring wilds.
            // The other cascade tables add up to 33, 30, 50 and 50.
            cascadeReelWeights[0].Add(ILOVELUCY_SYMBOL_HEART, 6);
            cascadeReelWeights[0].Add(ILOVELUCY_SYMBOL_GOLD_TV, 10);
            cascadeReelWeights[0].Add(ILOVELUCY_SYMBOL_GREEN_TV, 10);
            cascadeReelWeights[0].Add(ILOVELUCY_SYMBOL_PINK_TV, 8);
            cascadeReelWeights[0].Add(ILOVELUCY_SYMBOL_BONGOS, 6);
            cascadeReelWeights[0].Add(ILOVELUCY_SYMBOL_PHONE, 7);
            cascadeReelWeights[0].Add(ILOVELUCY_SYMBOL_MEDICINE, 8);
            cascadeReelWeights[0].Add(ILOVELUCY_SYMBOL_WILD, 7);
            cascadeReelWeights[0].Add(ILOVELUCY_SYMBOL_BONUS, 3);

            cascadeReelWeights[1].Add(ILOVELUCY_SYMBOL_HEART, 2);
            cascadeReelWeights[1].Add(ILOVELUCY_SYMBOL_GOLD_TV, 4);
            cascadeReelWeights[1].Add(ILOVELUCY_SYMBOL_GREEN_TV, 5);
            cascadeReelWeights[1].Add(ILOVELUCY_SYMBOL_PINK_TV, 4);
            cascadeReelWeights[1].Add(ILOVELUCY_SYMBOL_BONGOS, 4);
            cascadeReelWeights[1].Add(ILOVELUCY_SYMBOL_PHONE, 4);
            cascadeReelWeights[1].Add(ILOVELUCY_SYMBOL_MEDICINE, 4);
            cascadeReelWeights[1].Add(ILOVELUCY_SYMBOL_WILD, 4);
            cascadeReelWeights[1].Add(ILOVELUCY_SYMBOL_BONUS, 2);

            cascadeReelWeights[2].Add(ILOVELUCY_SYMBOL_HEART, 1);
            cascadeReelWeights[2].Add(ILOVELUCY_SYMBOL_GOLD_TV, 2);
            cascadeReelWeights[2].Add(ILOVELUCY_SYMBOL_GREEN_TV, 3);
            cascadeReelWeights[2].Add(ILOVELUCY_SYMBOL_PINK_TV, 4);
            cascadeReelWeights[2].Add(ILOVELUCY_SYMBOL_BONGOS, 5);
            cascadeReelWeights[2].Add(ILOVELUCY_SYMBOL_PHONE, 5);
            cascadeReelWeights[2].Add(ILOVELUCY_SYMBOL_MEDICINE, 6);
            cascadeReelWeights[2].Add(ILOVELUCY_SYMBOL_WILD, 3);
            cascadeReelWeights[2].Add(ILOVELUCY_SYMBOL_BONUS, 1);

            cascadeReelWeights[3].Add(ILOVELUCY_SYMBOL_HEART, 6);
            cascadeReelWeights[3].Add(ILOVELUCY_SYMBOL_GOLD_TV, 8);
            cascadeReelWeights[3].Add(ILOVELUCY_SYMBOL_GREEN_TV, 8);
            cascadeReelWeights[3].Add(ILOVELUCY_SYMBOL_PINK_TV, 8);
            cascadeReelWeights[3].Add(ILOVELUCY_SYMBOL_BONGOS, 8);
            cascadeReelWeights[3].Add(ILOVELUCY_SYMBOL_PHONE, 6);
            cascadeReelWeights[3].Add(ILOVELUCY_SYMBOL_MEDICINE, 4);
            cascadeReelWeights[3].Add(ILOVELUCY_SYMBOL_WILD, 1);
            cascadeReelWeights[3].Add(ILOVELUCY_SYMBOL_BONUS, 1);

            cascadeReelWeights[4].Add(ILOVELUCY_SYMBOL_HEART, 6);
            cascadeReelWeights[4].Add(ILOVELUCY_SYMBOL_GOLD_TV, 8);
            cascadeReelWeights[4].Add(ILOVELUCY_SYMBOL_GREEN_TV, 8);
            cascadeReelWeights[4].Add(ILOVELUCY_SYMBOL_PINK_TV, 8);
            cascadeReelWeights[4].Add(ILOVELUCY_SYMBOL_BONGOS, 8);
            cascadeReelWeights[4].Add(ILOVELUCY_SYMBOL_PHONE, 6);
            cascadeReelWeights[4].Add(ILOVELUCY_SYMBOL_MEDICINE, 4);
            cascadeReelWeights[4].Add(ILOVELUCY_SYMBOL_WILD, 1);
            cascadeReelWeights[4].Add(ILOVELUCY_SYMBOL_BONUS, 1);

            // The paychart is drawn over the same centre and size as the reel plate for this slot
            // type.
            paychartDrawRect = PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));

            // Hover UV rectangles are pixels over a 1024×1024 sheet. The draw rectangles below are
            // pixels over 1280×720.
            paychartPrevButtonMOUVRect = new PhantomRect(898.0f / 1024.0f, 221.0f / 1024.0f, 92.0f / 1024.0f, 71.0f / 1024.0f);
            paychartNextButtonMOUVRect = new PhantomRect(804.0f / 1024.0f, 75.0f / 1024.0f, 93.0f / 1024.0f, 71.0f / 1024.0f);
            paychartReturnButtonMOUVRect = new PhantomRect(898.0f / 1024.0f, 148.0f / 1024.0f, 92.0f / 1024.0f, 71.0f / 1024.0f);
            paychartPrevButtonDrawRect = new PhantomRect(305.0f / 1280.0f, 545.0f / 720.0f, 88.0f / 1280.0f, 69.0f / 720.0f);
            paychartNextButtonDrawRect = new PhantomRect(868.0f / 1280.0f, 544.0f / 720.0f, 89.0f / 1280.0f, 69.0f / 720.0f);
            paychartReturnButtonDrawRect = new PhantomRect(582.0f / 1280.0f, 545.0f / 720.0f, 89.0f / 1280.0f, 69.0f / 720.0f);

            // Grid cells are 80×79 px. The columns start at x 264, 347, 430, 512 and 595, and the
            // rows at y 48, 129, 211 and 293, so neighbouring cells are spaced about 82–83 px
            // apart.
            pickemMORects[0,0] = new PhantomRect(264.0f/1280.0f, 48f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[1,0] = new PhantomRect(347.0f/1280.0f, 48f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[2,0] = new PhantomRect(430.0f/1280.0f, 48f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[3,0] = new PhantomRect(512.0f/1280.0f, 48f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[4,0] = new PhantomRect(595.0f/1280.0f, 48f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[0,1] = new PhantomRect(264.0f/1280.0f, 129f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[1,1] = new PhantomRect(347.0f/1280.0f, 129f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[2,1] = new PhantomRect(430.0f/1280.0f, 129f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[3,1] = new PhantomRect(512.0f/1280.0f, 129f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[4,1] = new PhantomRect(595.0f/1280.0f, 129f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[0,2] = new PhantomRect(264.0f/1280.0f, 211f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[1,2] = new PhantomRect(347.0f/1280.0f, 211f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[2,2] = new PhantomRect(430.0f/1280.0f, 211f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[3,2] = new PhantomRect(512.0f/1280.0f, 211f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[4,2] = new PhantomRect(595.0f/1280.0f, 211f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[0,3] = new PhantomRect(264.0f/1280.0f, 293f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[1,3] = new PhantomRect(347.0f/1280.0f, 293f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[2,3] = new PhantomRect(430.0f/1280.0f, 293f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[3,3] = new PhantomRect(512.0f/1280.0f, 293f/720.0f,80.0f/1280.0f, 79.0f/720.0f);
            pickemMORects[4,3] = new PhantomRect(595.0f/1280.0f, 293f/720.0f,80.0f/1280.0f, 79.0f/720.0f);

            // Cell centres are computed once here and reused for drawing and for the reveal
            // animation position.
            for (int looper = 0; looper < 5; looper++) {
                for (int looper1 = 0; looper1 < 4; looper1++) {
                    pickemMOPoints[looper,looper1] = pickemMORects[looper,looper1].Center();
                }            
            }
            // Piece slots in a single row at y 536 px, about 47 px apart. The groups run green,
            // purple, orange, red from left to right.
            greenClipPoints[0] = new PhantomPoint(278.5f/1280.0f,536f/720.0f);
            greenClipPoints[1] = new PhantomPoint(325.5f/1280.0f,536f/720.0f);
            greenClipPoints[2] = new PhantomPoint(373.5f/1280.0f,536f/720.0f);
            purpleClipPoints[0] = new PhantomPoint(441.5f/1280.0f,536f/720.0f);
            purpleClipPoints[1] = new PhantomPoint(488.5f/1280.0f,536f/720.0f);
            purpleClipPoints[2] = new PhantomPoint(535.5f/1280.0f,536f/720.0f);
            orangeClipPoints[0] = new PhantomPoint(602.5f/1280.0f,536f/720.0f);
            orangeClipPoints[1] = new PhantomPoint(650.5f/1280.0f,536f/720.0f);
            orangeClipPoints[2] = new PhantomPoint(697.5f/1280.0f,536f/720.0f);
            orangeClipPoints[3] = new PhantomPoint(744.5f/1280.0f,536f/720.0f);
            redClipPoints[0] = new PhantomPoint(812.5f/1280.0f,536f/720.0f);
            redClipPoints[1] = new PhantomPoint(859.5f/1280.0f,536f/720.0f);
            redClipPoints[2] = new PhantomPoint(907.5f/1280.0f,536f/720.0f);
            redClipPoints[3] = new PhantomPoint(954.5f/1280.0f,536f/720.0f);
            redClipPoints[4] = new PhantomPoint(1001.5f/1280.0f,536f/720.0f);

            greenScreenIndexes[0,0] = 10;
            greenScreenIndexes[0,1] = 7;
            greenScreenIndexes[0,2] = 5;
            greenScreenIndexes[1,0] = 9;
            greenScreenIndexes[1,1] = 6;
            greenScreenIndexes[1,2] = 3;
            purpleScreenIndexes[0,0] = 14;
            purpleScreenIndexes[0,1] = 13;
            purpleScreenIndexes[0,2] = 12;
            purpleScreenIndexes[1,0] = 23;
            purpleScreenIndexes[1,1] = 25;
            purpleScreenIndexes[1,2] = 22;
            orangeScreenIndexes[0,0] = 18;
            orangeScreenIndexes[0,1] = 17;
            orangeScreenIndexes[0,2] = 16;
            orangeScreenIndexes[0,3] = 15;
            orangeScreenIndexes[1,0] = 20;
            orangeScreenIndexes[1,1] = 19;
            orangeScreenIndexes[1,2] = 24;
            orangeScreenIndexes[1,3] = 21;
            redScreenIndexes[0,0] = 33;
            redScreenIndexes[0,1] = 30;
            redScreenIndexes[0,2] = 29;
            redScreenIndexes[0,3] = 28;
            redScreenIndexes[0,4] = 27;
            redScreenIndexes[1,0] = 37;
            redScreenIndexes[1,1] = 34;
            redScreenIndexes[1,2] = 32;
            redScreenIndexes[1,3] = 31;
            redScreenIndexes[1,4] = 36;

            // Fixed reveal-screen tiles for the non-clip prizes. See the field declarations for
            // the tile assignments.
            rewardAllScreenIndex = 2;
            multiply2XScreenIndex = 1;
            multiply3XScreenIndex = 0;
        }

        /// <summary>
        /// Left empty, so the base version does not run for this game.
        /// </summary>
        public override void DeleteSounds() {
        }

        public override void DeleteAllocatedResources() {
            base.DeleteAllocatedResources();
        }

        public override void UnloadTextures() {
            base.UnloadTextures();


        }

        #region Required Member Functions
        /// <summary>
        /// Every triggering symbol gets the same bell sample.
        /// </summary>
        public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol) {
            return ZBELL_03a2Sample;
        }

        /// <summary>
        /// Fixed beat time per counter loop type. Any type not listed falls back to the
        /// GENERIC_DING value.
        /// </summary>
        public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType) {
            switch (eType) {
            case CreditCounterLoopTypes.GENERIC_DING:
                return 125.0f;
            case CreditCounterLoopTypes.NORMAL:
                return 545.0f;
            case CreditCounterLoopTypes.SMALL_JACKPOT:
                return 575.0f;
            case CreditCounterLoopTypes.LARGE_JACKPOT:
                return 526.0f;
            default:
                return 125.0f;
            }
        }

        public override int GetWildSymbol() {
            return ILOVELUCY_SYMBOL_WILD;
        }

        /// <summary>
        /// The bonus symbol is the scatter. GetLastSymbol also returns it, as the highest ID.
        /// </summary>
        public override int GetScatterSymbol() {
            return ILOVELUCY_SYMBOL_BONUS;
        }

        public override int GetLastSymbol() {
            return ILOVELUCY_SYMBOL_BONUS;
        }

        public override int GetSymbolCount() {
            return ILOVELUCY_SYMBOL_COUNT;
        }

        /// <summary>
        /// Range(0, 13) excludes 13, so the index stays within the 13-entry array.
        /// </summary>
        public override string GetEncouragementText() {
            int randomIndex = UnityEngine.Random.Range(0, 13);

            string[] szEncouragementWords
                = {
					"Good Luck", "Good Luck", "Good Luck", "Good Luck", "Good Luck",
					"Good Luck", "Good Luck", "Good Luck", "Good Luck", "Good Luck",
					"Good Luck", "Good Luck", "Good Luck"
                };

            return szEncouragementWords[randomIndex];

        }

        public override void RenderGameLogoAndInfoBanners() {
            base.RenderGameLogoAndInfoBanners();
        }

        /// <summary>
        /// Left empty; no bonus coordinates are set for this game.
        /// </summary>
        public override void InitBonusCoords() {
        }

        /// <summary>
        /// Only the win-it-again award gets its own paid text. Every other bonus uses the base
        /// wording.
        /// </summary>
        public override string GetBonusPaidText(long credits) {
            if (GetCurrentBonusID() == ILOVELUCY_BONUS_AWARDWINITAGAIN) {
                return "Win It Again Feature Pays " + credits;
            }
            return base.GetBonusPaidText(credits);
        }

        /// <summary>
        /// Queues the pick round when the landed layout shows three or more bonus symbols. Five or
        /// more also broadcast special event (0, 5). The bonus cells are recorded as symbols of
        /// interest so they can be highlighted in the bonus colour.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue) {
            if (GetTotalNumberOfSymbolsOnReels(ILOVELUCY_SYMBOL_BONUS) >= 3) {
                if (GetTotalNumberOfSymbolsOnReels(ILOVELUCY_SYMBOL_BONUS) >= 5) {
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 5));
                }
                BonusInformation bonusInformation = new BonusInformation();
                bonusInformation.eTaskType = BonusRoundTasks.BONUS;
                bonusInformation.iUniqueID = ILOVELUCY_BONUS_PICKEM;
                // In instant-spin mode the trigger is shown for 0 ms; otherwise for 3000.
                bonusInformation.fTimeToShowTriggered = bInstaSpinsEnabled ? 0.0f : 3000.0f;
                bonusInformation.bNeedsToShowPaylineInfo = true;
                bonusInformation.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                bonusInformation.line.AddWinningSymbol(ILOVELUCY_SYMBOL_BONUS);
                for (int looperReel = 0; looperReel < 5; looperReel++) {
                    for (int looperRow = 1; looperRow < 4; looperRow++) {
                        if (GetSymbolImageIndex(looperReel, looperRow) == ILOVELUCY_SYMBOL_BONUS) {
                            bonusInformation.line.AddSymbolOfInterest(looperReel, looperRow);
                        }
                    }
                }
                AddBonusToQueue(bonusInformation, pQueue);
            }
        }

        /// <summary>
        /// Queues one cascade task every time it is called, whether or not the spin won.
        /// InitCascade decides whether a collapse happens or the chain ends.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue) {
            BonusInformation bonusInformation = new BonusInformation();
            bonusInformation.eTaskType = BonusRoundTasks.BONUS;
            bonusInformation.iUniqueID = ILOVELUCY_BONUS_CASCADE;
            bonusInformation.fTimeToShowTriggered = 0.0f;
            bonusInformation.bHideHUDItems = false;
            bonusInformation.bNeedsToShowPaylineInfo = false;
            bonusInformation.bAddPaylinePayoutsEvent = true;
            bonusInformation.bAddScatterPayoutsEvent = true;
            AddBonusToQueue(bonusInformation, pQueue);
        }

        /// <summary>
        /// Starts the queued bonus task by its ID. Pick rounds in instant-spin mode skip the grid
        /// and award a flat 750 times the bet per line, which equals the unmultiplied orange tier.
        /// </summary>
        public override void InitBonus() {
            base.InitBonus();

            switch (GetCurrentBonusID()) {
                case ILOVELUCY_BONUS_WINITAGAIN: {
                        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
                        InitWinItAgainBonus();
                        break;
                    }
                case ILOVELUCY_BONUS_AWARDWINITAGAIN: {
                        InitAwardWinItAgainBonus();
                        break;
                    }
                case ILOVELUCY_BONUS_CASCADE: {
                        InitCascade();
                        break;
                    }
                case ILOVELUCY_BONUS_PICKEM: {
                        if (bInstaSpinsEnabled) {
                            m_i64BonusWinAmount = 750 * m_iBetPerLine;
                            CheckPayoutStatus();
                            return;
                        }
                        InitPickem();
                        break;
                    }
            }
        }

        /// <summary>
        /// Resets every pick-round field, chooses the clip variants and the prize layout, sets the
        /// award tiers, then starts the intro movie. UpdatePickem takes over from the opening
        /// phase.
        /// </summary>
        public void InitPickem() {
            highlighter.Update();

            // Whether the ambience was playing is saved before stopping it, so the final award
            // phase can restart it only if it had been on.
            restartWinItAgainAmbience = winItAgainAmbienceSample.IsPlaying();
            winItAgainAmbienceSample.Stop();

            m_eSubGameState = ILoveLucyStates.SHOWING_OPENING_MOVIE;
            for (int looper = 0; looper < 5; looper++) {
                for (int looper2 = 0; looper2 < 4; looper2++) {
                    pickemRevealed[looper,looper2] = false;
                }
            }
            for (int looper2 = 0; looper2 < 4; looper2++) {
                pickemClipsFound[looper2] = 0;
            }
            // Range(0, 2) gives 0 or 1, one variant chosen per colour.
            selectedGreenClip = UnityEngine.Random.Range(0,2);
            selectedPurpleClip = UnityEngine.Random.Range(0,2);
            selectedOrangeClip = UnityEngine.Random.Range(0,2);
            selectedRedClip = UnityEngine.Random.Range(0,2);
            for (int looper = 0; looper < 3; looper++) {
                for (int looper1 = 0; looper1 < 2; looper1++) {
                    greenClipPhantomSprites[looper1,looper].SetVisible(false);
                }
            }
            for (int looper = 0; looper < 3; looper++) {
                for (int looper1 = 0; looper1 < 2; looper1++) {
                    purpleClipPhantomSprites[looper1,looper].SetVisible(false);
                }
            }
            for (int looper = 0; looper < 4; looper++) {
                for (int looper1 = 0; looper1 < 2; looper1++) {
                    orangeClipPhantomSprites[looper1,looper].SetVisible(false);
                }
            }
            for (int looper = 0; looper < 5; looper++) {
                for (int looper1 = 0; looper1 < 2; looper1++) {
                    redClipPhantomSprites[looper1,looper].SetVisible(false);
                }
            }
            // Tile 4 is the idle TV screen. Reveals switch to other tiles and then back to it.
            revealsSprite.SetCurrentTile(4);
            revealsSprite.SetVisible(true);
            for (int looper = 0; looper < 4; looper++) {
                bonusNumberWonSprites[looper].SetVisible(false);
            }

            bonusTotalAward = 0;
            PhantomArrayList<PickemPrizeTypes> prizes = new PhantomArrayList<PickemPrizeTypes>();
            // Three pool recipes of exactly 20 entries each fill the 5×4 grid. Each has 3 green, 5
            // purple, 5 orange and one 2X-or-3X. Red and reward-all vary: 3 red and 3 reward-all,
            // 4 and 2, or 5 and 1. Since green needs 3 and every pool holds 3, the round always
            // completes at least green before the cells run out.
            switch(UnityEngine.Random.Range(0,3)) {
                case 0:
                    prizes.PushBack(PickemPrizeTypes.RED_CLIP);
                    prizes.PushBack(PickemPrizeTypes.RED_CLIP);
                    prizes.PushBack(PickemPrizeTypes.RED_CLIP);
                    prizes.PushBack(PickemPrizeTypes.ORANGE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.ORANGE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.ORANGE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.ORANGE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.ORANGE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.PURPLE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.PURPLE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.PURPLE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.PURPLE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.PURPLE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.GREEN_CLIP);
                    prizes.PushBack(PickemPrizeTypes.GREEN_CLIP);
                    prizes.PushBack(PickemPrizeTypes.GREEN_CLIP);
                    // The single multiplier in each pool is 2X or 3X with equal odds.
                    prizes.PushBack(UnityEngine.Random.Range(0,2) == 0 ? PickemPrizeTypes.MULTIPLY_2X : PickemPrizeTypes.MULTIPLY_3X);
                    prizes.PushBack(PickemPrizeTypes.REWARD_ALL);
                    prizes.PushBack(PickemPrizeTypes.REWARD_ALL);
                    prizes.PushBack(PickemPrizeTypes.REWARD_ALL);
                    break;
                case 1:
                    prizes.PushBack(PickemPrizeTypes.RED_CLIP);
                    prizes.PushBack(PickemPrizeTypes.RED_CLIP);
                    prizes.PushBack(PickemPrizeTypes.RED_CLIP);
                    prizes.PushBack(PickemPrizeTypes.RED_CLIP);
                    prizes.PushBack(PickemPrizeTypes.ORANGE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.ORANGE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.ORANGE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.ORANGE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.ORANGE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.PURPLE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.PURPLE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.PURPLE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.PURPLE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.PURPLE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.GREEN_CLIP);
                    prizes.PushBack(PickemPrizeTypes.GREEN_CLIP);
                    prizes.PushBack(PickemPrizeTypes.GREEN_CLIP);
                    prizes.PushBack(UnityEngine.Random.Range(0,2) == 0 ? PickemPrizeTypes.MULTIPLY_2X : PickemPrizeTypes.MULTIPLY_3X);
                    prizes.PushBack(PickemPrizeTypes.REWARD_ALL);
                    prizes.PushBack(PickemPrizeTypes.REWARD_ALL);
                    break;
                case 2:
                    prizes.PushBack(PickemPrizeTypes.RED_CLIP);
                    prizes.PushBack(PickemPrizeTypes.RED_CLIP);
                    prizes.PushBack(PickemPrizeTypes.RED_CLIP);
                    prizes.PushBack(PickemPrizeTypes.RED_CLIP);
                    prizes.PushBack(PickemPrizeTypes.RED_CLIP);
                    prizes.PushBack(PickemPrizeTypes.ORANGE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.ORANGE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.ORANGE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.ORANGE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.ORANGE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.PURPLE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.PURPLE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.PURPLE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.PURPLE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.PURPLE_CLIP);
                    prizes.PushBack(PickemPrizeTypes.GREEN_CLIP);
                    prizes.PushBack(PickemPrizeTypes.GREEN_CLIP);
                    prizes.PushBack(PickemPrizeTypes.GREEN_CLIP);
                    prizes.PushBack(UnityEngine.Random.Range(0,2) == 0 ? PickemPrizeTypes.MULTIPLY_2X : PickemPrizeTypes.MULTIPLY_3X);
                    prizes.PushBack(PickemPrizeTypes.REWARD_ALL);
                    break;
            }
            // After shuffling, PopBack hands out exactly the 20 entries, one per cell. Changing a
            // pool's size would break this fill.
            prizes.Shuffle();

            for (int looperReel = 0; looperReel < 5; looperReel++) {
                for (int looperRow = 0; looperRow < 4; looperRow++) {
                    pickemPrizes[looperReel,looperRow] = prizes.PopBack();
                }
            }

            // The tiers and the multiplier are reset here, so nothing carries over from an earlier
            // pick round.
            bonusMultiplier = 1;
            bonusAwards[0] = 200 * m_iBetPerLine;
            bonusAwards[1] = 500 * m_iBetPerLine;
            bonusAwards[2] = 750 * m_iBetPerLine;
            bonusAwards[3] = 1000 * m_iBetPerLine;
            ILLBonusIntroCombinedSample.Play();
            introMovie.StartAnimating();
        }

        /// <summary>
        /// Pays the current layout, then either collapses it or ends the chain. When any line wins,
        /// the winning cells are marked, survivors in each column are packed toward row 3, and new
        /// symbols fill the top. UpdateCascade then waits for those moves and queues the next
        /// cascade. When nothing wins, the win-it-again tasks are queued and payout status is
        /// checked.
        /// </summary>
        public void InitCascade() {
            // Payouts run first so currentWinningLines reflects this layout before the vanish map
            // is built.
            DoPaylinePayouts();
            SetScatterPayout();
            for (int i = 0; i < 5; i++) {
                for (int j = 0; j < 3; j++) {
                    scatterParticleSystemSprites[i, j].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                }
            }
            // With three or more bonus symbols, a scatter-style line is added so that every bonus
            // symbol vanishes in this collapse too.
            if (GetTotalNumberOfSymbolsOnReels(ILOVELUCY_SYMBOL_BONUS) >= 3) {
                currentWinningLines.Add(new WinningLineInfo());
                currentWinningLines.Last().AddWinningSymbol(ILOVELUCY_SYMBOL_BONUS);
                currentWinningLines.Last().winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                for (int i = 0; i < 5; i++) {
                    for (int j = 1; j < 4; j++) {
                        if (GetSymbolImageIndex(i, j) == ILOVELUCY_SYMBOL_BONUS) {
                            currentWinningLines.Last().AddSymbolOfInterest(i, j);
                        }
                    }
                }
            }
            // Any winning line, payline or scatter, starts a collapse.
            if (currentWinningLines.Size() > 0) { //Cascade
                bool[,] vanishList = new bool[5,3];
                int[] columnCounts = new int[5];
                int[] low = new int[5];
                for (int i = 0; i < 5; i++) {
                    for (int j = 0; j < 3; j++) {
                        vanishList[i,j] = false;
                    }
                    columnCounts[i] = 0;
                    low[i] = -1;
                }
                // Paylines vanish the first winningSymbolCount reels along their shape. The
                // shape's row is treated as 1-based, hence the -1.
                for (int i = 0; i < currentWinningLines.Size(); i++) {
                    WinningLineInfo wli = currentWinningLines[i];
                    if (wli.winningLineType == WinningLineTypes.NORMAL_PAYLINE) { //Payline
                        for(int j = 0; j < wli.winningSymbolCount; j++) {//for each reel
                            int rowOfWinningSymbol = SlotUtilityFunctions.GetPaylineShape(wli.paylineIndex, m_eSlotType).GetRowForReel(j);

                            vanishList[j,rowOfWinningSymbol-1] = true;
                        }
                    } else if (wli.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS) { //scatter
                        // Scatter-style lines vanish every visible cell holding one of their
                        // symbol types, not just the recorded symbols of interest.
                        for (int j2 = 0; j2 < 5; j2++) {//for each reel
                            for (int i2 = 0; i2 < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); i2++) {
                                for (int j = 0; j < wli.winningSymbolTypes.Size(); j++) {
                                    if (GetSymbolImageIndex(j2, i2 + 1) == wli.winningSymbolTypes[j]) {
                                        vanishList[j2,i2] = true;
                                    }
                                }
                            }
                        }
                    }
                }
                // columnCounts is how many cells vanish per reel, which is how many new symbols
                // that reel needs. low is the largest vanishing row index (0–2), or -1 when none
                // vanish.
                for (int i = 0; i < 5; i++) {
                    for (int j = 0; j < 3; j++) {
                        if (vanishList[i,j]) {
                            columnCounts[i]++;
                            if (low[i] < j) {
                                low[i] = j;
                            }
                        }
                    }
                }

                if(!bInstaSpinsEnabled)
                    cascadeSounds[UnityEngine.Random.Range(0, 2)].Play();
                int scatterCount = 0;
                // Packs the survivors in each column toward row 3, keeping their order. Example:
                // rows 1–3 hold A, B, C and B vanishes. C stays in slot 3, A moves from row 1 to
                // slot 2, and slot 1 is left for one new symbol.
                for (int i = 0; i < 5; i++) {
                    int symbolsToRetrieveCount = 3;

                    // Walks from row 3 up to row 1. symbolsToRetrieveCount is the slot that takes
                    // the next survivor, and it drops by one after each.
                    for (int j = 3; j > 0; j--) {
                        if (!vanishList[i,j-1]) {
                            int symbolType = GetSymbolImageIndex(i,j);
                            float retrieveTimeInc = 100f;
                            float replaceTimeInc = 100f;
                            float randTimeInc = 50f;
                            
                            float moveWhenAtTopSpeed = 1.25f;

                            float landingTime = 0.0f;
                            if (!bInstaSpinsEnabled) {
                                // The sprite for the target slot is first snapped, with a
                                // zero-length move, onto the survivor's old position and given its
                                // tile, so it appears to slide from there.
                                symbolSprites[i, symbolsToRetrieveCount - 1].QueueMove(PhantomUtil.PhantomGetTimeMS(), SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType), SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType), 0);
                                symbolSprites[i, symbolsToRetrieveCount-1].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), indexToTile[symbolType], indexToTile[symbolType], 30.0f);

                                // Staggered start: 100 ms per reel, 100 ms more for each row above
                                // row 3, plus up to 50 ms of random jitter. Example: reel 2, row 1
                                // starts at now + 200 + 200 + jitter.
                                landingTime = PhantomUtil.PhantomGetTimeMS()
                                        + retrieveTimeInc * (float)i
                                        + (2 - (j - 1)) * replaceTimeInc
                                        + UnityEngine.Random.Range(0, randTimeInc);

                                // QueueMoveAtSpeed returns the move's duration, so landingTime
                                // becomes the time the symbol arrives.
                                landingTime += symbolSprites[i, symbolsToRetrieveCount-1].QueueMoveAtSpeed(
                                        landingTime,
                                        SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType),
                                        SlotUtilityFunctions.GetSymbolMidPosition(i, symbolsToRetrieveCount, m_eSlotType),
                                        moveWhenAtTopSpeed, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL);

                                if (j - 1 == low[i]) {
                                    symbolSprites[i, symbolsToRetrieveCount-1].QueuePlaySound(landingTime, dropSounds[UnityEngine.Random.Range(0, 9)]);
                                }
                                // A bonus symbol that actually moved replays its hit animation on
                                // landing. One that stayed in place does not.
                                if (symbolType == ILOVELUCY_SYMBOL_BONUS && symbolsToRetrieveCount != j) {
                                    bonusTriggerSprites[i, symbolsToRetrieveCount - 1].QueueVisible(landingTime, true);
                                    bonusTriggerSprites[i, symbolsToRetrieveCount - 1].QueueTileMapAnimation(landingTime, 0, 9, 24.0f);
                                    // scatterCount runs across the survivor and refill loops, so
                                    // the third bonus symbol to land in this collapse gets the
                                    // second sample.
                                    bonusTriggerSprites[i, symbolsToRetrieveCount - 1].QueuePlaySound(landingTime, bonusTriggerSounds[scatterCount == 2 ? ILOVELUCY_NUMBER_OF_BONUS_TRIGGERS-2 : 0]);
                                    bonusTriggerSprites[i, symbolsToRetrieveCount - 1].QueueVisible(landingTime + (10.0f / 30.0f) * 1000.0f, false);
                                    scatterCount++;
                                }
                            }
                            // Reel data is updated in both modes, so instant-spin mode still gets
                            // the new layout even with no animation queued.
                            slotReels[i].SetSymbolType(symbolsToRetrieveCount, symbolType);
                            symbolsToRetrieveCount--;
                        }
                    }
                }
                // Fills the emptied top slots, rows columnCounts down to 1, with cascade-weighted
                // symbols that fall from three symbol heights above their row.
                for (int i = 0; i < 5; i++) {
                    for (int j = columnCounts[i]; j > 0; j--) {
                        int symbolType = GetNewCascadeReelSymbol(i);
                        float retrieveTimeInc = 100f;
                        float replaceTimeInc = 100f;
                        float randTimeInc = 50f;
                        
                        float moveWhenAtTopSpeed = 1.25f;

                        float landingTime = 0.0f;
                        if (!bInstaSpinsEnabled) {
                            symbolSprites[i, j - 1].QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType).y - ((SlotUtilityFunctions.GetSymbolHeight(m_eSlotType) * 3))), 0);
                            symbolSprites[i, j - 1].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), indexToTile[symbolType], indexToTile[symbolType], 30.0f);

                            landingTime = PhantomUtil.PhantomGetTimeMS()
                                    + retrieveTimeInc * (float)i
                                    + (2 - (j - 1)) * replaceTimeInc
                                    + UnityEngine.Random.Range(0, randTimeInc);

                            landingTime += symbolSprites[i, j - 1].QueueMoveAtSpeed(
                                    landingTime,
                                    new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType).y - ((SlotUtilityFunctions.GetSymbolHeight(m_eSlotType))*3)),
                                    SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType),
                                    moveWhenAtTopSpeed, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL);

                            if (j - 1 == low[i]) {
                                symbolSprites[i, j - 1].QueuePlaySound(landingTime, dropSounds[UnityEngine.Random.Range(0, 9)]);
                            }
                            if (symbolType == ILOVELUCY_SYMBOL_BONUS) {
                                bonusTriggerSprites[i, j - 1].QueueVisible(landingTime, true);
                                bonusTriggerSprites[i, j - 1].QueueTileMapAnimation(landingTime, 0, 9, 24.0f);
                                bonusTriggerSprites[i, j - 1].QueuePlaySound(landingTime, bonusTriggerSounds[scatterCount == 2 ? ILOVELUCY_NUMBER_OF_BONUS_TRIGGERS-2 : 0]);
                                bonusTriggerSprites[i, j - 1].QueueVisible(landingTime + (10.0f / 30.0f) * 1000.0f, false);
                                scatterCount++;
                            }
                        }
                        // The new symbol is written into the reel at the same row its sprite lands
                        // on.
                        slotReels[i].SetSymbolType(j, symbolType);
                    }
                }
                // cascadeCount is the number of collapses already finished, so the first collapse
                // lights level 0. Levels above 2 have no arrows, and later collapses light nothing
                // new.
                if (cascadeCount < 3) {
                    verticalArrowSprites[0, cascadeCount].SetFadeLevel(1.0f);
                    verticalArrowSprites[1, cascadeCount].SetFadeLevel(1.0f);
                    horizontalArrowSprites[0, cascadeCount].SetFadeLevel(1.0f);
                    horizontalArrowSprites[1, cascadeCount].SetFadeLevel(1.0f);

                    if (!bInstaSpinsEnabled) {
                        winItAgainStreakyBurstArrowSprites[0, cascadeCount].QueueVisible(PhantomUtil.PhantomGetTimeMS(), true);
                        winItAgainStreakyBurstArrowSprites[0, cascadeCount].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 21, 24.0f);
                        winItAgainStreakyBurstArrowSprites[0, cascadeCount].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (22.0f / 24.0f) * 1000.0f, false);

                        winItAgainStreakyBurstArrowSprites[1, cascadeCount].QueueVisible(PhantomUtil.PhantomGetTimeMS(), true);
                        winItAgainStreakyBurstArrowSprites[1, cascadeCount].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 21, 24.0f);
                        winItAgainStreakyBurstArrowSprites[1, cascadeCount].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (22.0f / 24.0f) * 1000.0f, false);
                        winItAgainStreakyBurstArrowSprites[1, cascadeCount].QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), winItAgainWinLevelsSamples[cascadeCount]);
                    }
                }
                // On the third collapse, when the win-it-again values total more than zero, every
                // burst sprite is restarted with a looping sparkle. The QueueDummyAction calls
                // stagger the loops by 500 ms per level.
                if (cascadeCount == 2 && CountTotalValue() > 0 && !bInstaSpinsEnabled) {
                    StartSparkleLoopSprites(PhantomUtil.PhantomGetTimeMS());
                    for (int i = 0; i < 2; i++) {
                        for (int j = 0; j < 3; j++) {
                            winItAgainStreakyBurstArrowSprites[i, j].ClearActionsQueue();
                            winItAgainStreakyBurstArrowSprites[i, j].QueueVisible(PhantomUtil.PhantomGetTimeMS(), true);
                            winItAgainStreakyBurstArrowSprites[i, j].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 21, 24.0f);
                            winItAgainStreakyBurstArrowSprites[i, j].QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + (22.0f / 24.0f) * 1000.0f + j * 500.0f, 0);
                        }
                    }
                }
                // Lines are cleared because their payouts were already taken. The next cascade
                // task rebuilds them from the new layout.
                ClearWinningLines();
            } else {     //No cascade
                // After three or more collapses with value, the award task is queued ahead of the
                // win-it-again task, since both are pushed onto the back in that order.
                if (cascadeCount >= 3 && CountTotalValue() > 0) {
                    BonusInformation bonusInformation2 = new BonusInformation();
                    bonusInformation2.iUniqueID = ILOVELUCY_BONUS_AWARDWINITAGAIN;
                    bonusInformation2.eTaskType = BonusRoundTasks.BONUS;
                    bonusInformation2.m_bUsePayoutTaskQueue = false;
                    bonusInformation2.bHideHUDItems = false;
                    bonusInformation2.bNeedsToShowPaylineInfo = true;
                    bonusInformation2.fTimeToShowTriggered = 0.0f;
                    bonusInformation2.fTimeToTransitionOutOf = 0.0f;
                    bonusInformation2.bAddBonusOnlyPayoutEvent = true;
                    bonusInformation2.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    GetRelevantTaskQueue().PushBack(bonusInformation2);
                }
                // The win-it-again task is queued whenever the chain ends, and CheckPayoutStatus
                // then moves on to the queued tasks.
                BonusInformation newBonusInformation = new BonusInformation();
                newBonusInformation.iUniqueID = ILOVELUCY_BONUS_WINITAGAIN;
                newBonusInformation.eTaskType = BonusRoundTasks.BONUS;
                newBonusInformation.m_bUsePayoutTaskQueue = false;
                newBonusInformation.bHideHUDItems = false;
                newBonusInformation.bNeedsToShowPaylineInfo = false;
                newBonusInformation.fTimeToShowTriggered = 0.0f;
                newBonusInformation.fTimeToTransitionOutOf = 0.0f;
                GetRelevantTaskQueue().PushBack(newBonusInformation);
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Runs the per-frame update for the current bonus task by its ID.
        /// </summary>
        public override void UpdateBonus() {
            base.UpdateBonus();

            switch (GetCurrentBonusID()) {
                case ILOVELUCY_BONUS_WINITAGAIN: {
                        UpdateWinItAgainBonus();
                        break;
                    }
                case ILOVELUCY_BONUS_AWARDWINITAGAIN: {
                        UpdateAwardWinItAgainBonus();
                        break;
                    }
                case ILOVELUCY_BONUS_CASCADE: {
                        UpdateCascade();
                        break;
                    }
                case ILOVELUCY_BONUS_PICKEM: {
                        UpdatePickem();
                        break;
                    }
            }
        }

        /// <summary>
        /// Per-frame step of the pick round's phase machine. Phases move forward only when the
        /// sprites or sounds they started have finished. HandleBonusInput is the only place that
        /// leaves WAITING_FOR_PICK.
        /// </summary>
        public void UpdatePickem() {
            switch (m_eSubGameState) {
                case ILoveLucyStates.SHOWING_OPENING_MOVIE:
                    // When the intro ends, picking opens and the picking music loops.
                    if(!introMovie.IsAnimating()) {
                        introMovie.StopAnimating();
                        m_eSubGameState = ILoveLucyStates.WAITING_FOR_PICK;
                        PICKING_LOOPSample.Loop();
                    }
                    break;
                case ILoveLucyStates.WAITING_FOR_PICK: 
                    break;
                case ILoveLucyStates.REVEALING_PRIZE:
                    // A reveal is finished only when the cell heart, the static burst and all four
                    // clip hearts have completed their queued actions.
                    bool done = true;
                    if (!pickemHeartAnimationSprite.ActionsComplete()) {
                        done = false;
                    }
                    if (!staticSprite.ActionsComplete()) {
                        done = false;
                    }
                    for (int looper = 0; looper < 4; looper++) {
                        if (!clipHeartAnimationSprites[looper].ActionsComplete()) {
                            done = false;
                        }
                    }
                    if(done) {
                        int prizesWon = 0;
                        if(pickemClipsFound[0] >= 3) {
                            prizesWon++;
                            bonusTotalAward += bonusAwards[0] * bonusMultiplier;
                        }
                        if(pickemClipsFound[1] >= 3) {
                            prizesWon++;
                            bonusTotalAward += bonusAwards[1] * bonusMultiplier;
                        }
                        if(pickemClipsFound[2] >= 4) {
                            prizesWon++;
                            bonusTotalAward += bonusAwards[2] * bonusMultiplier;
                        }
                        if(pickemClipsFound[3] >= 5) {
                            prizesWon++;
                            bonusTotalAward += bonusAwards[3] * bonusMultiplier;
                        }
                        // Completing any tier ends picking at once, so no count can pass its piece
                        // count. That keeps the piece-slot indexes in HandleBonusInput in range.
                        if(prizesWon > 0) {
                            m_eSubGameState = ILoveLucyStates.REVEALING_UNPICKED;
                            staticSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + 1000.0f, true);
                            staticSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 1000.0f, 0, 43, 15.0f);
                            staticSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + 1000.0f + (44.0f / 15.0f) * 1000.0f, false);
                            // Shows the banner for the number of tiers won, from 1 to 4. Four
                            // tiers at once also broadcast special event (2, 4).
                            bonusNumberWonSprites[prizesWon - 1].SetVisible(true);
                            if (prizesWon == 4) {
                                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(2, 4));
                            }
                        } else {
                            m_eSubGameState = ILoveLucyStates.WAITING_FOR_PICK;
                        }
                    }
                    break;
                // Waits out the second static burst, while RenderPickem shows the unpicked icons,
                // then fades the music and starts one final movie.
                case ILoveLucyStates.REVEALING_UNPICKED:
                    bool done2 = true;
                    if (!staticSprite.ActionsComplete()) {
                        done2 = false;
                    }
                    if (done2) {
                        m_eSubGameState = ILoveLucyStates.SHOWING_FINAL_MOVIE;
                        PICKING_LOOPSample.SetFadeOut(500.0f);
                        // Only the highest completed colour plays, in the order red, orange,
                        // purple, green. RenderPickem uses the same order to pick which movie to
                        // draw.
                        if (pickemClipsFound[3] >= 5) {
                            redSamples[selectedRedClip].Play();
                            redMovies[selectedRedClip].StartAnimating();
                        } else if (pickemClipsFound[2] >= 4) {
                            orangeSamples[selectedOrangeClip].Play();
                            orangeMovies[selectedOrangeClip].StartAnimating();
                        } else if (pickemClipsFound[1] >= 3) {
                            purpleSamples[selectedPurpleClip].Play();
                            purpleMovies[selectedPurpleClip].StartAnimating();
                        } else if (pickemClipsFound[0] >= 3) {
                            greenSamples[selectedGreenClip].Play();
                            greenMovies[selectedGreenClip].StartAnimating();
                        }
                    }
                    break;
                // All eight movies are checked because only one was started. The rest are idle and
                // count as not animating.
                case ILoveLucyStates.SHOWING_FINAL_MOVIE:
                    if (!redMovies[0].IsAnimating() &&
                        !orangeMovies[0].IsAnimating() &&
                        !purpleMovies[0].IsAnimating() &&
                        !greenMovies[0].IsAnimating() &&
                        !redMovies[1].IsAnimating() &&
                        !orangeMovies[1].IsAnimating() &&
                        !purpleMovies[1].IsAnimating() &&
                        !greenMovies[1].IsAnimating()) {
                        redMovies[0].StopAnimating();
                        orangeMovies[0].StopAnimating();
                        purpleMovies[0].StopAnimating();
                        greenMovies[0].StopAnimating();
                        redMovies[1].StopAnimating();
                        orangeMovies[1].StopAnimating();
                        purpleMovies[1].StopAnimating();
                        greenMovies[1].StopAnimating();
                        m_eSubGameState = ILoveLucyStates.SHOWING_FINAL_AWARD;
                        BONUS_TALLY_SHORTSample.Play();
                        finalAwardTimer = PhantomUtil.PhantomGetTimeMS();
                    }
                    break;
                case ILoveLucyStates.SHOWING_FINAL_AWARD:
                    // Both the tally sound must have stopped and 3000 ms must have passed. Only
                    // then is the total handed to the base class as the bonus win.
                    if (!BONUS_TALLY_SHORTSample.IsPlaying() && PhantomUtil.PhantomGetTimeMS() - finalAwardTimer >= 3000.0f) {
                        m_i64BonusWinAmount = bonusTotalAward;
                        if(restartWinItAgainAmbience)
                            winItAgainAmbienceSample.Loop();
                        CheckPayoutStatus();
                    }
                    break;
            }
        }

        /// <summary>
        /// Waits until every symbol sprite has finished its cascade moves, then snaps all sprites
        /// onto their grid cells. It counts the collapse, queues a pick round at the front if three
        /// or more bonus symbols now show, and queues another cascade at the back.
        /// </summary>
        public void UpdateCascade() {
            bool symbolsAreDoneMoving = true;
            for (int looperReel = 0; looperReel < 5; looperReel++) {
                for (int looperRow = 0; looperRow < 3; looperRow++) {
                    if (!symbolSprites[looperReel, looperRow].ActionsComplete()) {
                        symbolsAreDoneMoving = false;
                    }
                }
            }
            if (symbolsAreDoneMoving) {
                for (int looperReel = 0; looperReel < 5; looperReel++) {
                    for (int looperRow = 0; looperRow < 3; looperRow++) {
                        symbolSprites[looperReel, looperRow].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(looperReel, looperRow + 1, m_eSlotType) );
                    }
                }
                // A collapse is counted only when its animation completes. A chain that never
                // collapses leaves cascadeCount at 0.
                cascadeCount++;
                m_bDoneACollapse = true;
                ClearWinningLines();
                // Pending payout is zeroed so the next cascade task starts from no carried amount
                // when it pays the new layout.
                m_i64CreditsToPayout = 0;
                if (GetTotalNumberOfSymbolsOnReels(ILOVELUCY_SYMBOL_BONUS) >= 3) {
                    BonusInformation bonusInformation = new BonusInformation();
                    bonusInformation.eTaskType = BonusRoundTasks.BONUS;
                    bonusInformation.iUniqueID = ILOVELUCY_BONUS_PICKEM;
                    bonusInformation.fTimeToShowTriggered = bInstaSpinsEnabled ? 0.0f : 3000.0f;
                    bonusInformation.bNeedsToShowPaylineInfo = true;
                    bonusInformation.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                    bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    bonusInformation.line.AddWinningSymbol(ILOVELUCY_SYMBOL_BONUS);
                    for (int looperReel = 0; looperReel < 5; looperReel++) {
                        for (int looperRow = 1; looperRow < 4; looperRow++) {
                            if (GetSymbolImageIndex(looperReel, looperRow) == ILOVELUCY_SYMBOL_BONUS) {
                                bonusInformation.line.AddSymbolOfInterest(looperReel, looperRow);
                            }
                        }
                    }
                    // Pushed to the front so a pick round triggered by the collapse runs before
                    // the next cascade task.
                    GetRelevantTaskQueue().PushFront(bonusInformation);
                }
                BonusInformation bonusInformation2 = new BonusInformation();
                bonusInformation2.eTaskType = BonusRoundTasks.BONUS;
                bonusInformation2.iUniqueID = ILOVELUCY_BONUS_CASCADE;
                bonusInformation2.fTimeToShowTriggered = 0.0f;
                bonusInformation2.bHideHUDItems = false;
                bonusInformation2.bNeedsToShowPaylineInfo = false;
                bonusInformation2.bAddPaylinePayoutsEvent = true;
                bonusInformation2.bAddScatterPayoutsEvent = true;
                // The chain goes on one task at a time. InitCascade ends it by not collapsing when
                // the layout pays nothing.
                GetRelevantTaskQueue().PushBack(bonusInformation2);
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Returns false after any collapse in the current spin, so the base class and the
        /// broadcasts treat cascade payouts as not coming from a paid spin.
        /// </summary>
        public override bool PaidForSpin() {
            if (m_bDoneACollapse) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Draws the current bonus task. Cascades draw the full reel screen but take symbols
        /// straight from the symbol sprites, clipped to the reel area, in place of
        /// RenderSymbolsLayer.
        /// </summary>
        public override void RenderBonusRound() {
            switch (GetCurrentBonusID()) {
                case ILOVELUCY_BONUS_WINITAGAIN:
                    RenderWinItAgainBonus();
                    break;
                case ILOVELUCY_BONUS_AWARDWINITAGAIN:
                    RenderAwardWinItAgainBonus();
                    break;
                case ILOVELUCY_BONUS_CASCADE://Cascade
                    RenderReelPlateLayer();
                    RenderCaseDenomination();
                    RenderGameLogoAndInfoBanners();
                    RenderSlotCaseButtons();
                    RenderPreSymbolLayer();
                    for (int looper = 0; looper < 5; looper++) {
                        for (int looper2 = 0; looper2 < 3; looper2++) {
                            DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
                            symbolSprites[looper, looper2].Update();
                            symbolSprites[looper, looper2].Draw();
                            DrawUtils.UnSetClipRect();
                        }
                    }
                    RenderSavedSymbolsLayer();
                    RenderSymbolOverlayLayer();
                    RenderPaylineLayer();
                    RenderPaylineOverlayLayer();
                    RenderSymbolsSecondLayer();
                    RenderCreditAndBetInformation();
                    RenderDashboardInformationText();
                    RenderSkittles();
                    RenderGameOverlay();
                    break;
                case ILOVELUCY_BONUS_PICKEM:
                    RenderPickem();
                    break;
            }
        }

        /// <summary>
        /// Draws the pick round for its current phase. The middle phases share RenderPickemStuff,
        /// switching hover hearts, unpicked reveals and reveal animations on or off.
        /// </summary>
        public void RenderPickem() {
            switch (m_eSubGameState) {
                case ILoveLucyStates.SHOWING_OPENING_MOVIE:
                    introMovie.Update();
                    introMovie.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                    break;
                case ILoveLucyStates.WAITING_FOR_PICK:
                    pickemTVBackgroundTexture.DrawMid(852.5f/1280.0f, 168.0f/720.0f, null);
                    RenderPickemStuff(true, false, true);
                    break;
                case ILoveLucyStates.REVEALING_PRIZE:
                    pickemTVBackgroundTexture.DrawMid(852.5f/1280.0f, 168.0f/720.0f, null);
                    RenderPickemStuff(false, false, true);
                    break;
                case ILoveLucyStates.REVEALING_UNPICKED:
                    pickemTVBackgroundTexture.DrawMid(852.5f/1280.0f, 168.0f/720.0f, null);
                    RenderPickemStuff(false, true, true);
                    break;
                case ILoveLucyStates.SHOWING_FINAL_MOVIE:
                    pickemTVBackgroundTexture.DrawMid(852.5f/1280.0f, 168.0f/720.0f, null);
                    // Same colour order as UpdatePickem, so the movie drawn is the one that was
                    // started.
                    if(pickemClipsFound[3] >= 5) {
                        redMovies[selectedRedClip].Update();
                        redMovies[selectedRedClip].DrawMid(852.5f/1280.0f, 168.0f/720.0f, null);
                    } else if(pickemClipsFound[2] >= 4) {
                        orangeMovies[selectedOrangeClip].Update();
                        orangeMovies[selectedOrangeClip].DrawMid(852.5f/1280.0f, 168.0f/720.0f, null);
                    } else if(pickemClipsFound[1] >= 3) {
                        purpleMovies[selectedPurpleClip].Update();
                        purpleMovies[selectedPurpleClip].DrawMid(852.5f/1280.0f, 168.0f/720.0f, null);
                    } else if(pickemClipsFound[0] >= 3) {
                        greenMovies[selectedGreenClip].Update();
                        greenMovies[selectedGreenClip].DrawMid(852.5f/1280.0f, 168.0f/720.0f, null);
                    }
                    RenderPickemStuff(false, true, false);
                    break;
                case ILoveLucyStates.SHOWING_FINAL_AWARD:
                    bonusTallyBackground.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                    // The tally amount is formatted with the current denomination and the same
                    // credit settings as the other meters.
                    bonusTallyText.SetText(PhantomSlotUtil.GetCreditsString(bonusTotalAward, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                    bonusTallyText.Update();
                    bonusTallyText.Draw(null);
                    break;
            }
        }

        /// <summary>
        /// Draws the grid background, the unrevealed cells, piece sprites, award labels, bet and
        /// total, plus the reveal animations. drawMO enables hover hearts, revealUnpicked replaces
        /// hearts with prize icons, and drawClip adds the clip hearts, reveal screen and static
        /// burst.
        /// </summary>
        public void RenderPickemStuff(bool drawMO, bool revealUnpicked, bool drawClip) {
            pickemBackgroundPhantomTexture.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
            for (int looper = 0; looper < 5; looper++) {
                for (int looper2 = 0; looper2 < 4; looper2++) {
                    // Picked cells draw nothing here. What they held shows through the piece
                    // sprites and the reveal screen.
                    if(!pickemRevealed[looper,looper2]) {
                        if(revealUnpicked) {
                            pickemPrizeIcons[(int)pickemPrizes[looper,looper2]].DrawMid(pickemMOPoints[looper,looper2], null);
                        } else if(drawMO && pickemMORects[looper,looper2].Contains(PhantomUtil.GetCurrentMouseCoord())) {
                            pickemHeartMO.DrawMid(pickemMOPoints[looper,looper2], null);
                        } else {
                            pickemHeart.DrawMid(pickemMOPoints[looper,looper2], null);
                        }
                    }
                }
            }
            // Both variants of every colour are updated and drawn. Only the selected variant ever
            // has sprites made visible.
            for (int looper = 0; looper < 2; looper++) {
                for (int looper2 = 0; looper2 < 3; looper2++) {
                    greenClipPhantomSprites[looper,looper2].Update();
                    greenClipPhantomSprites[looper,looper2].Draw();
                }
                for (int looper2 = 0; looper2 < 3; looper2++) {
                    purpleClipPhantomSprites[looper,looper2].Update();
                    purpleClipPhantomSprites[looper,looper2].Draw();
                }
                for (int looper2 = 0; looper2 < 4; looper2++) {
                    orangeClipPhantomSprites[looper,looper2].Update();
                    orangeClipPhantomSprites[looper,looper2].Draw();
                }
                for (int looper2 = 0; looper2 < 5; looper2++) {
                    redClipPhantomSprites[looper,looper2].Update();
                    redClipPhantomSprites[looper,looper2].Draw();
                }
            }
            // Labels show each tier times the current multiplier, so they rise as soon as a 2X or
            // 3X is revealed.
            for (int looper = 0; looper < 4; looper++) {
                bonusAwardText[looper].SetText(PhantomSlotUtil.GetCreditsString(bonusAwards[looper] * bonusMultiplier, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                bonusAwardText[looper].Update();
                bonusAwardText[looper].Draw(null);
            }
            // The same total bet as the base meter: bet per line times (27 lines + 13 feature
            // units).
            bonusBetText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * (m_iPaylinesBetCount + m_iFeatureBet), m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
            bonusBetText.Update();
            bonusBetText.Draw(null);
            bonusTotalAwardText.SetText(PhantomSlotUtil.GetCreditsString(bonusTotalAward, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
            bonusTotalAwardText.Update();
            bonusTotalAwardText.Draw(null);
            pickemHeartAnimationSprite.Update();
            pickemHeartAnimationSprite.Draw();
            if (drawClip) {
                for (int i = 0; i < 4; i++) {
                    clipHeartAnimationSprites[i].Update();
                    clipHeartAnimationSprites[i].Draw();
                }
                revealsSprite.Update();
                revealsSprite.Draw();
                staticSprite.Update();
                staticSprite.Draw();
            }
            for (int looper = 0; looper < 4; looper++) {
                bonusNumberWonSprites[looper].Update();
                bonusNumberWonSprites[looper].Draw();
            }
        }

        /// <summary>
        /// Left empty, so no skittles are drawn in this game.
        /// </summary>
        public override void RenderSkittles() {
        }

        /// <summary>
        /// Hit animations for bonus symbols are drawn above the symbols through this overlay layer.
        /// </summary>
        public override void RenderSymbolOverlayLayer() {
            base.RenderSymbolOverlayLayer();

            for (int looperReel = 0; looperReel < 5; looperReel++) {
                for (int looperRow = 0; looperRow < 3; looperRow++) {
                    bonusTriggerSprites[looperReel, looperRow].Update();
                    bonusTriggerSprites[looperReel, looperRow].Draw();
                }
            }
        }

        /// <summary>
        /// Clears per-spin cascade state before each spin: the collapse flag, the hit sprites, the
        /// lit arrows and cascadeCount.
        /// </summary>
        public override void ResetSpinBasedVariables() {
            base.ResetSpinBasedVariables();

            m_bDoneACollapse = false;

            for (int looperReel = 0; looperReel < 5; looperReel++) {
                for (int looperRow = 0; looperRow < 3; looperRow++) {
                    bonusTriggerSprites[looperReel, looperRow].SetVisible(false);
                }
            }
            for (int looper = 0; looper < 2; looper++) {
                for (int looper1 = 0; looper1 < 3; looper1++) {
                    verticalArrowSprites[looper, looper1].SetFadeLevel(0.0f);
                    horizontalArrowSprites[looper, looper1].SetFadeLevel(0.0f);
                }
            }

            cascadeCount = 0;
        }

        /*** Symbols Layer ***/
        public override void RenderSymbolsLayer() {
            // While spinning, draws each visible sprite clipped to the reels. Otherwise, when a
            // reel is fading, draws its symbols at a fade alpha, using the animation path for
            // animating symbols. Rows 0–5 cover the reel's buffer rows, while sprites exist only
            // for rows 1–3.
            int reel = 0;
            int row = 0;
            float xcoord = 0;
            float ycoord = 0;
            RenderTransform renderTransform = new RenderTransform();

            for (reel = 0; reel < 5; reel++) {
                for (row = 0; row < 6; row++) {
                    if ((row > 0) && (row < 4))
                    {
                        symbolSprites[reel, row - 1].Update();
                    }

                    if (spinning) //Spinning reels
                    {
                        if ((row > 0) && (row < 4))
                        {
                            DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
                            symbolSprites[reel, row - 1].Draw();
                            DrawUtils.UnSetClipRect();
                        }
                    } else if ((int)slotReels[reel].iFadeState != 0 && slotReels[reel].slotSymbolAnimStates[row] != SymbolAnimStates.INVISIBLE) //Reels shifting
                    {
                        // Alpha is the elapsed fraction of the fade, inverted for fade-out, then
                        // clamped to 0–1. Example: 250 ms into a 500 ms fade-in gives 0.5.
                        if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN) {
                            renderTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
                        } else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT) {
                            renderTransform.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
                        } else {
                            renderTransform.color.a = 1.0f;
                        }
                        if (renderTransform.color.a > 1.0f) {
                            renderTransform.color.a = 1.0f;
                        } else if (renderTransform.color.a < 0.0f) {
                            renderTransform.color.a = 0.0f;
                        }

                        PhantomPoint symbolCoords = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
                        xcoord = symbolCoords.x;
                        ycoord = symbolCoords.y + slotReels[reel].fCurrentYOffset;

                        // Animating symbols in visible rows go through RenderSymbolAnimation
                        // unless they animate on the second layer. All other cases draw the static
                        // frame.
                        if (slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && row >= 1 && row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)) {
                            if (!SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row])) {
                                RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[row], reel, row);
                            }
                        } else {
                            DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
                            animatingSymbols[slotReels[reel].slotSymbolTypes[row]].DrawMid(xcoord, ycoord, false, renderTransform);
                            DrawUtils.UnSetClipRect();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Computes the same fade alpha as RenderSymbolsLayer and draws the symbol's animation at
        /// its cell plus the reel's current y offset.
        /// </summary>
        public override void RenderSymbolAnimation(int symbolType, int reel, int row) {
            RenderTransform renderTransform = new RenderTransform();
            if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN) {
                renderTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
            } else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT) {
                renderTransform.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
            } else {
                renderTransform.color.a = 1.0f;
            }
            if (renderTransform.color.a > 1.0f) {
                renderTransform.color.a = 1.0f;
            } else if (renderTransform.color.a < 0.0f) {
                renderTransform.color.a = 0.0f;
            }

            PhantomPoint symbolCoords = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
            float xcoord = symbolCoords.x;
            float ycoord = symbolCoords.y + slotReels[reel].fCurrentYOffset;
            // The bonus symbol (ID 8) is shifted about 9 px along y (0.0125 × 720) and under 1 px
            // along x.
            if (symbolType == 8) {
                ycoord -= 0.0125f;
                xcoord += 0.1f/128;
            }

            animatingSymbols[symbolType].DrawMid(xcoord, ycoord, true, renderTransform);
        }

        public override void DoPaylinePayouts() {
            base.DoPaylinePayouts();
        }

        //Wild symbol
        public override bool SymbolIsWild(int symbolType) {
            return (ILOVELUCY_SYMBOL_WILD == symbolType);
        }

        /// <summary>
        /// Draws the full reel screen in the base layer order, with symbols drawn through
        /// RenderSymbolsLayer.
        /// </summary>
        public void RenderReelStuff() {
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
            RenderSymbolsSecondLayer();
            RenderCreditAndBetInformation();
            RenderDashboardInformationText();
            RenderSkittles();
            RenderGameOverlay();
        }

        /// <summary>
        /// On mouse release during WAITING_FOR_PICK, reveals the first unrevealed cell under the
        /// cursor and queues its animations. It applies the prize at once: piece counts and the
        /// multiplier change now, and UpdatePickem scores them once the animations finish.
        /// </summary>
        public override void HandleBonusInput() {
            if (Input.GetMouseButtonUp(0)) {
                switch (GetCurrentBonusID()) {
                    case ILOVELUCY_BONUS_PICKEM:
                        if (m_eSubGameState == ILoveLucyStates.WAITING_FOR_PICK) {
                            for (int looper = 0; looper < 5; looper++) {
                                for (int looper2 = 0; looper2 < 4; looper2++) {
                                    // Revealed cells are skipped, so clicking a picked cell again
                                    // does nothing.
                                    if (pickemMORects[looper, looper2].Contains(PhantomUtil.GetCurrentMouseCoord()) && !pickemRevealed[looper, looper2]) {
                                        BONUS_PICKSample.Play();
                                        m_eSubGameState = ILoveLucyStates.REVEALING_PRIZE;
                                        pickemHeartAnimationSprite.SetMidPosition(pickemMOPoints[looper, looper2]);
                                        // The cell heart runs 11 frames at 24 fps, about 458 ms.
                                        // The static burst runs 44 frames at 15 fps, about 2933
                                        // ms, and every prize effect below is timed from the end
                                        // of the burst.
                                        pickemHeartAnimationSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS(), true);
                                        pickemHeartAnimationSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 10, 24.0f);
                                        pickemHeartAnimationSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + (11.0f / 24.0f) * 1000.0f, false);
                                        staticSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS(), true);
                                        staticSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), BONUS_ITEM_REVEAL_STATICSample);
                                        staticSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 43, 15.0f);
                                        staticSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, false);
                                        // The reveal screen hides during the burst, shows the
                                        // prize still when the burst ends, and returns to idle
                                        // tile 4 about 4392 ms after the pick (2933 + 458 + 1000).
                                        revealsSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS(), false);
                                        revealsSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                        revealsSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f + (11.0f / 24.0f) * 1000.0f + 1000.0f, 4, 4, 30.0f);
                                        // Each clip prize uses the colour's current count as the
                                        // index of the next piece slot, then increments it.
                                        // Picking stops at a colour's threshold, so the count is
                                        // always below the piece count here.
                                        switch (pickemPrizes[looper, looper2]) {
                                            case PickemPrizeTypes.GREEN_CLIP:
                                                clipHeartAnimationSprites[0].QueueMove(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, greenClipPoints[pickemClipsFound[0]], 0.0f);
                                                clipHeartAnimationSprites[0].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                clipHeartAnimationSprites[0].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, BONUS_ITEM_PLACEDSample);
                                                clipHeartAnimationSprites[0].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, BONUS_ITEM_REVEAL_SPARKLESample);
                                                clipHeartAnimationSprites[0].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, 0, 10, 24.0f);
                                                clipHeartAnimationSprites[0].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f + (11.0f / 24.0f) * 1000.0f, false);
                                                greenClipPhantomSprites[selectedGreenClip,pickemClipsFound[0]].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                revealsSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, greenScreenIndexes[selectedGreenClip,pickemClipsFound[0]], greenScreenIndexes[selectedGreenClip,pickemClipsFound[0]], 30.0f);
                                                pickemClipsFound[0]++;
                                                break;
                                            case PickemPrizeTypes.PURPLE_CLIP:
                                                clipHeartAnimationSprites[1].QueueMove(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, purpleClipPoints[pickemClipsFound[1]], 0.0f);
                                                clipHeartAnimationSprites[1].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                clipHeartAnimationSprites[1].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, BONUS_ITEM_PLACEDSample);
                                                clipHeartAnimationSprites[1].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, BONUS_ITEM_REVEAL_SPARKLESample);
                                                clipHeartAnimationSprites[1].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, 0, 10, 24.0f);
                                                clipHeartAnimationSprites[1].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f + (11.0f / 24.0f) * 1000.0f, false);
                                                purpleClipPhantomSprites[selectedPurpleClip,pickemClipsFound[1]].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                revealsSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, purpleScreenIndexes[selectedPurpleClip,pickemClipsFound[1]], purpleScreenIndexes[selectedPurpleClip,pickemClipsFound[1]], 30.0f);
                                                pickemClipsFound[1]++;
                                                break;
                                            case PickemPrizeTypes.ORANGE_CLIP:
                                                clipHeartAnimationSprites[2].QueueMove(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, orangeClipPoints[pickemClipsFound[2]], 0.0f);
                                                clipHeartAnimationSprites[2].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                clipHeartAnimationSprites[2].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, BONUS_ITEM_PLACEDSample);
                                                clipHeartAnimationSprites[2].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, BONUS_ITEM_REVEAL_SPARKLESample);
                                                clipHeartAnimationSprites[2].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, 0, 10, 24.0f);
                                                clipHeartAnimationSprites[2].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f + (11.0f / 24.0f) * 1000.0f, false);
                                                orangeClipPhantomSprites[selectedOrangeClip,pickemClipsFound[2]].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                revealsSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, orangeScreenIndexes[selectedOrangeClip,pickemClipsFound[2]], orangeScreenIndexes[selectedOrangeClip,pickemClipsFound[2]], 30.0f);
                                                pickemClipsFound[2]++;
                                                break;
                                            case PickemPrizeTypes.RED_CLIP:
                                                clipHeartAnimationSprites[3].QueueMove(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, redClipPoints[pickemClipsFound[3]], 0.0f);
                                                clipHeartAnimationSprites[3].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                clipHeartAnimationSprites[3].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, BONUS_ITEM_PLACEDSample);
                                                clipHeartAnimationSprites[3].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, BONUS_ITEM_REVEAL_SPARKLESample);
                                                clipHeartAnimationSprites[3].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, 0, 10, 24.0f);
                                                clipHeartAnimationSprites[3].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f + (11.0f / 24.0f) * 1000.0f, false);
                                                redClipPhantomSprites[selectedRedClip,pickemClipsFound[3]].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                revealsSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, redScreenIndexes[selectedRedClip,pickemClipsFound[3]], redScreenIndexes[selectedRedClip,pickemClipsFound[3]], 30.0f);
                                                pickemClipsFound[3]++;
                                                break;
                                            // Multipliers compound into bonusMultiplier. With one
                                            // multiplier per pool, it ends at 2 or 3.
                                            case PickemPrizeTypes.MULTIPLY_2X:
                                                revealsSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, multiply2XScreenIndex, multiply2XScreenIndex, 30.0f);
                                                revealsSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, TwoX_REVEALSample);
                                                bonusMultiplier *= 2;
                                                break;
                                            case PickemPrizeTypes.MULTIPLY_3X:
                                                revealsSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, multiply3XScreenIndex, multiply3XScreenIndex, 30.0f);
                                                revealsSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, TwoX_REVEALSample);
                                                bonusMultiplier *= 3;
                                                break;
                                            // Reward-all adds one piece to every colour at once.
                                            // It can complete several tiers in one pick, which is
                                            // how prizesWon can reach 4.
                                            case PickemPrizeTypes.REWARD_ALL:
                                                revealsSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, rewardAllScreenIndex, rewardAllScreenIndex, 30.0f);
                                                revealsSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, REVEAL_ALLSample);
                                                greenClipPhantomSprites[selectedGreenClip,pickemClipsFound[0]].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                purpleClipPhantomSprites[selectedPurpleClip,pickemClipsFound[1]].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                orangeClipPhantomSprites[selectedOrangeClip,pickemClipsFound[2]].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                redClipPhantomSprites[selectedRedClip,pickemClipsFound[3]].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                clipHeartAnimationSprites[0].QueueMove(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, greenClipPoints[pickemClipsFound[0]], 0.0f);
                                                clipHeartAnimationSprites[0].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                clipHeartAnimationSprites[0].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, 0, 10, 24.0f);
                                                clipHeartAnimationSprites[0].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f + (11.0f / 24.0f) * 1000.0f, false);
                                                clipHeartAnimationSprites[1].QueueMove(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, purpleClipPoints[pickemClipsFound[1]], 0.0f);
                                                clipHeartAnimationSprites[1].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                clipHeartAnimationSprites[1].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, 0, 10, 24.0f);
                                                clipHeartAnimationSprites[1].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f + (11.0f / 24.0f) * 1000.0f, false);
                                                clipHeartAnimationSprites[2].QueueMove(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, orangeClipPoints[pickemClipsFound[2]], 0.0f);
                                                clipHeartAnimationSprites[2].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                clipHeartAnimationSprites[2].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, 0, 10, 24.0f);
                                                clipHeartAnimationSprites[2].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f + (11.0f / 24.0f) * 1000.0f, false);
                                                clipHeartAnimationSprites[3].QueueMove(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, redClipPoints[pickemClipsFound[3]], 0.0f);
                                                clipHeartAnimationSprites[3].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, true);
                                                clipHeartAnimationSprites[3].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f, 0, 10, 24.0f);
                                                clipHeartAnimationSprites[3].QueueVisible(PhantomUtil.PhantomGetTimeMS() + (44.0f / 15.0f) * 1000.0f + (11.0f / 24.0f) * 1000.0f, false);
                                                pickemClipsFound[0]++;
                                                pickemClipsFound[1]++;
                                                pickemClipsFound[2]++;
                                                pickemClipsFound[3]++;
                                                break;
                                        }
                                        // Marks the cell and returns, so a single release reveals
                                        // at most one cell.
                                        pickemRevealed[looper, looper2] = true;
                                        return;
                                    }
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Free-spin paid text is a fixed label followed by the credit amount.
        /// </summary>
        public override string GetFreeSpinsPaidText(long credits) {
            return "Bonus Pay " + credits;
        }

        public override void PreSpinCleanUp() {
            base.PreSpinCleanUp();
        }

        /// <summary>
        /// Moves to the next winning line, wrapping to 0 and marking all lines as shown after the
        /// last. It flags a change only when the index actually moved, so a single line never
        /// counts as changed. Symbol animations restart and the winning sounds stop.
        /// </summary>
        public override void AdvanceWinningLines() {
            int tempLine = m_iCurrentWinningLineIndex;
            ++m_iCurrentWinningLineIndex;
            if (m_iCurrentWinningLineIndex >= currentWinningLines.Size()) {
                m_iCurrentWinningLineIndex = 0;
                m_bShownAllWinningPaylines = true;
            }
            if (m_iCurrentWinningLineIndex != tempLine) {
                m_bChangedPaylines = true;
            }
            paylineRenderer.SetLastPaylineChangedTime();
            SetAllWinningSymbolsToAnimate();
            RestartSymbolAnimations();
            m_pSampleWinningSymbol.Stop();
            m_pSampleWinningWild.Stop();
        }

        /// <summary>
        /// Draws the overlay effects on top of everything. During a big win, payout music fades in
        /// once 7000 ms have passed since the big-win timer started, and only the first time.
        /// </summary>
        public override void RenderGameOverlay() {
            if (bDoingAnticipation) {
                anticipationAnimatingTileMap.Update();
                anticipationAnimatingTileMap.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType), null);
            }
            fiveOfAKindSprite.Draw();
            if (bShowingBigWin) {
                string tempCreditsString = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
                bigWinDrawable.Draw(bigWinDrawRect, null);
                bigWinText.SetText(tempCreditsString);
                bigWinText.Draw(null);
                pCoinSpray.Update();
                pCoinSpray.Draw();
                // bigWinSoundDone makes the fade-in run once per big win.
                if (!bigWinSoundDone && PhantomUtil.PhantomGetTimeMS() - bigWinTimer >= 7000.0f) {
                    bigWinSoundDone = true;
                    payoutMusic.SetFadeIn(500);
                }
            }
            winItAgainMysteryBoostExplosionSprite.Update();
            winItAgainMysteryBoostExplosionSprite.Draw();
            winItAgainRetnaBurnSprite.Update();
            winItAgainRetnaBurnSprite.Draw();
            winItAgainSwipeFromWinMeterSprite.Update();
            winItAgainSwipeFromWinMeterSprite.Draw();
            winItAgainSwipeFromWIASprite.Update();
            winItAgainSwipeFromWIASprite.Draw();
            playButtonParticleSprite.Update();
            playButtonParticleSprite.Draw();
            winItAgainCashoutPopupSprite.Update();
            winItAgainCashoutPopupSprite.Draw();
            winItAgainCashoutSorryHeaderSprite.Update();
            winItAgainCashoutSorryHeaderSprite.Draw();
            winItAgainCashoutSorryFooterSprite.Update();
            winItAgainCashoutSorryFooterSprite.Draw();
            winItAgainCashoutWinHeaderSprite.Update();
            winItAgainCashoutWinHeaderSprite.Draw();
            winItAgainCashoutWinFooterSprite.Update();
            winItAgainCashoutWinFooterSprite.Draw();
            winItAgainCashoutTextSprite.Update();
            winItAgainCashoutTextSprite.Draw();
            if (waitingForServerOnWinItAgainCashout) {
                winItAgainServerText.Update();
                winItAgainServerText.Draw(null);
            }
        }

        /// <summary>
        /// Draws the cascade arrows and the burst sprites over the reel plate. While the streaky
        /// burst is showing, each burst that finished its actions is re-queued: 22 frames at 24
        /// fps, then a 1500 ms pause.
        /// </summary>
        public override void RenderReelPlateLayer() {
            base.RenderReelPlateLayer();
            for (int looper = 0; looper < 2; looper++) {
                for (int looper1 = 0; looper1 < 3; looper1++) {
                    verticalArrowSprites[looper, looper1].Update();
                    verticalArrowSprites[looper, looper1].Draw();
                    horizontalArrowSprites[looper, looper1].Update();
                    horizontalArrowSprites[looper, looper1].Draw();
                }
            }
            for (int looper = 0; looper < 2; looper++) {
                for (int looper2 = 0; looper2 < 3; looper2++) {
                    if (winItAgainShowingStreakyBurst && winItAgainStreakyBurstArrowSprites[looper, looper2].ActionsComplete()) {
                        winItAgainStreakyBurstArrowSprites[looper,looper2].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 21, 24.0f);
                        winItAgainStreakyBurstArrowSprites[looper,looper2].QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 1500.0f, 0);
                    }
                    winItAgainStreakyBurstArrowSprites[looper,looper2].Update();
                    winItAgainStreakyBurstArrowSprites[looper,looper2].Draw();
                }
            }
        }

        /// <summary>
        /// Hides every arrow burst at the given time, on top of the base sparkle stop.
        /// </summary>
        public override void StopSparkleLoopSprites(float time) {
            base.StopSparkleLoopSprites(time);
            for (int looperHoriz = 0; looperHoriz < 2; looperHoriz++) {
                for (int looper = 0; looper < 3; looper++) {
                    winItAgainStreakyBurstArrowSprites[looperHoriz, looper].QueueVisible(time, false);
                }
            }
        }

        /// <summary>
        /// Draws a symbol ID from the reel's main weight table.
        /// </summary>
        public int GetNewMainReelSymbol(int reel) {
            return mainReelWeights[reel].GetRandomID();
        }

        /// <summary>
        /// Draws a symbol ID from the reel's cascade weight table.
        /// </summary>
        public int GetNewCascadeReelSymbol(int reel) {
            return cascadeReelWeights[reel].GetRandomID();
        }

        /// <summary>
        /// Picks a new main-weighted symbol for every cell, writes it to the reels, and in animated
        /// mode queues each sprite to drop out, change tile and land back. Spin music tracks rotate
        /// through the eight NorvaTix samples outside free spins when storyboard is on.
        /// </summary>
        public override void SetAllReelsToSpin() {
            // A spin counts as free when in free spins or when PaidForSpin is false.
            SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxBet(), m_bDoingFreeSpins || !PaidForSpin(), GetTotalFeatureBet(), m_iLinesPerBet));

            if (!bInstaSpinsEnabled)
                StartStoryboardMusic();

            int scatterCount = 0;
            int looperReel;
            int looperRow;
            for (looperReel = 0; looperReel < 5; looperReel++) {
                for (looperRow = 0; looperRow < 3; looperRow++) {
                    // The reel data is set whether or not animation runs, so instant-spin mode
                    // gets the new layout too.
                    int symbolType = GetNewMainReelSymbol(looperReel);
                    float retrieveTimeInc = 100f;
                    float replaceTimeInc = 100f;
                    float spinUpTime = 1000f;
                    float randTimeInc = 50f;
                    
                    float moveWhenAtTopSpeed = 1.25f;

                    float landingTime = 0.0f;
                    if (!bInstaSpinsEnabled) {
                        // Exit move: each sprite slides three symbol heights along y from its
                        // cell, staggered 100 ms per reel, 100 ms per row above row 2, plus up to
                        // 50 ms of jitter.
                        symbolSprites[looperReel, looperRow].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS()
                            + retrieveTimeInc * (float)looperReel
                            + (2 - looperRow) * replaceTimeInc
                            + UnityEngine.Random.Range(0, randTimeInc),
                            SlotUtilityFunctions.GetSymbolMidPosition(looperReel, looperRow + 1, m_eSlotType),
                            new PhantomPoint(
                                SlotUtilityFunctions.GetSymbolMidPosition(looperReel, looperRow + 1, m_eSlotType).x,
                                SlotUtilityFunctions.GetSymbolMidPosition(looperReel, looperRow + 1, m_eSlotType).y
                                    + ((SlotUtilityFunctions.GetSymbolHeight(m_eSlotType)) * 3)),
                            moveWhenAtTopSpeed, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL);

                        // The tile changes at the 1000 ms spin-up mark, while the sprite is out of
                        // view of the reel clip.
                        symbolSprites[looperReel, looperRow].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + spinUpTime, indexToTile[symbolType], indexToTile[symbolType], 30.0f);

                        // Landing starts 1000 ms in, with the same stagger pattern. Example: reel
                        // 1, row 0 starts at now + 1000 + 100 + 200 + jitter, and the move's
                        // duration is then added.
                        landingTime = PhantomUtil.PhantomGetTimeMS() + spinUpTime
                                + retrieveTimeInc * (float)looperReel
                                + (2 - looperRow) * replaceTimeInc
                                + UnityEngine.Random.Range(0, randTimeInc);

                        landingTime += symbolSprites[looperReel, looperRow].QueueMoveAtSpeed(
                            landingTime,
                            new PhantomPoint(
                                SlotUtilityFunctions.GetSymbolMidPosition(looperReel, looperRow + 1, m_eSlotType).x,
                                SlotUtilityFunctions.GetSymbolMidPosition(looperReel, looperRow + 1, m_eSlotType).y
                                - ((SlotUtilityFunctions.GetSymbolHeight(m_eSlotType))*3)),
                            SlotUtilityFunctions.GetSymbolMidPosition(looperReel, looperRow + 1, m_eSlotType),
                            moveWhenAtTopSpeed, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL);

                        // One drop sound per reel, tied to sprite row 2 (reel row 3).
                        if (looperRow == 2) {
                            symbolSprites[looperReel, looperRow].QueuePlaySound(landingTime, dropSounds[UnityEngine.Random.Range(0, 9)]);
                        }

                        if (symbolType == ILOVELUCY_SYMBOL_BONUS) {
                            bonusTriggerSprites[looperReel, looperRow].QueueVisible(landingTime, true);
                            bonusTriggerSprites[looperReel, looperRow].QueueTileMapAnimation(landingTime, 0, 9, 24.0f);
                            // The third bonus symbol to land in this spin gets the second trigger
                            // sample. All the others get the first.
                            bonusTriggerSprites[looperReel, looperRow].QueuePlaySound(landingTime, bonusTriggerSounds[scatterCount == 2 ? ILOVELUCY_NUMBER_OF_BONUS_TRIGGERS - 2 : 0]);
                            bonusTriggerSprites[looperReel, looperRow].QueueVisible(landingTime + (10.0f/30.0f) * 1000.0f, false);
                            scatterCount++;
                        }
                    }

                    slotReels[looperReel].SetSymbolType(looperRow + 1, symbolType);
                }
            }
            spinning = true;
            PlaySlotSoundEffect(SoundTypes.LEVER_PULL);

            for (looperReel = 0; looperReel < 5; looperReel++) {
                // Every reel is set to adjust when it stops.
                slotReels[looperReel].bAlwaysAdjustWhenStopping = true;
            }

            // The one-based index reads track index minus one, then wraps 8 back to 1. Example:
            // index 8 plays the last track and the next spin plays the first.
            if (!m_bDoingFreeSpins && storyboardOn) {
                spinMusic = lucyNorvaTixSamples[currentNorvaTixSampleIndex-1];
                spinMusic.Play();
                if (currentNorvaTixSampleIndex == 8)
                    currentNorvaTixSampleIndex = 1;
                else
                    currentNorvaTixSampleIndex++;
            }
        }

        /// <summary>
        /// Waits until every symbol sprite has finished its queued spin actions. Then it ends the
        /// spin, stops the music, switches to showing payouts and checks payout status, which lets
        /// the queued cascade and bonus tasks run.
        /// </summary>
        public override void UpdateSpinningReelsState() {
            bool symbolsAreDoneMoving = true;
            for (int looperReel = 0; looperReel < 5; looperReel++) {
                for (int looperRow = 0; looperRow < 3; looperRow++) {
                    if (!symbolSprites[looperReel, looperRow].ActionsComplete()) {
                        symbolsAreDoneMoving = false;
                    }
                }
            }
            if (symbolsAreDoneMoving) {
                spinning = false;

                StopStoryboardMusic();

                m_eGameState = GameStates.SHOWING_PAYOUTS;
                ClearWinningLines();
                CheckPayoutStatus();

                SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));

                spinMusic.SetFadeOut(100.0f);
            }
        }

        /// <summary>
        /// Draws credits, feature bet, cascade count, total bet and the win meter. The win text
        /// narrows as it grows, and the reel-plate spin button is enabled whenever max bet or
        /// repeat bet is.
        /// </summary>
        public override void RenderCreditAndBetInformation() {
            creditsText.SetText("" + m_iCredits);
            creditsText.Draw(null);
            featureBetText.SetText("" + (m_iFeatureBet * m_iBetPerLine));
            featureBetText.Update();
            featureBetText.Draw(null);
            cascadeCountText.SetText("" + cascadeCount);
            cascadeCountText.Update();
            cascadeCountText.Draw(null);
            // Total bet is the bet per line times 40 (27 lines plus the 13-unit feature bet).
            betText.SetText("" + (m_iBetPerLine * (m_iPaylinesBetCount + m_iFeatureBet)));
            betText.Draw(null);
            string shownWin = (GetSpinWinAmount()).ToString();
            RenderTransform shownWinTransform = new RenderTransform();
            // Width scaling by digit count: up to 3 digits full width, 4 digits 0.9, 5 or more
            // 0.7. Example: a win of 12345 draws at 0.7.
            if (shownWin.Length <= 3) {
                shownWinTransform.xScale = 1.0f;
            } else if (shownWin.Length <= 4) {
                shownWinTransform.xScale = 0.9f;
            } else {
                shownWinTransform.xScale = 0.7f;
            }
            winText.SetText(shownWin);
            winText.Draw(shownWinTransform);

            if (displayReelplateSpinButton) {
                lucyPlayButton.SetEnabled(torvovanMaxBetButton.GetEnabled() || torvovanRepeatBetButton.GetEnabled());
                lucyPlayButton.Draw();
            }
        }

        /// <summary>
        /// Draws one of six help pages by index 0–5, then a hover highlight for whichever of the
        /// three help buttons is under the mouse. Any other index draws no page.
        /// </summary>
        public override void RenderPaycharts() {
            PhantomRect pRect = new PhantomRect(240.0f / 1280.0f, 10.0f / 720.0f, 800.0f / 1280.0f, 600.0f / 720.0f);
            switch (m_iCurrentPaychartIndex) {
                case 0:
                    pPage1_Texture.Draw(pRect);
                    break;
                case 1:
                    pPage2_Texture.Draw(pRect);
                    break;
                case 2:
                    pPage3_Texture.Draw(pRect);
                    break;
                case 3:
                    pPage4_Texture.Draw(pRect);
                    break;
                case 4:
                    pPage5_Texture.Draw(pRect);
                    break;
                case 5:
                    pPage6_Texture.Draw(pRect);
                    break;
            }
            // The button rectangles here are the same ones HandleInput uses for clicks, so
            // highlights match clickable areas.
            PhantomPoint mousePPoint = PhantomUtil.GetCurrentMouseCoord();
            if (paychartPrevButtonDrawRect.Contains(mousePPoint)) {
                helpButtonPrev.Draw(305.0f / 1280.0f, 1 - 120.0f/720.0f - 59.0f/720.0f, null);
            } else if (paychartReturnButtonDrawRect.Contains(mousePPoint)) {
                helpButtonNext.Draw(600.0f / 1280.0f, 542.0f / 720.0f, null);
            } else if (paychartNextButtonDrawRect.Contains(mousePPoint)) {
                helpButtonReturn.Draw(872.0f / 1280.0f, 1 - 120.0f / 720.0f - 59.0f / 720.0f, null);
            }
        }

        /// <summary>
        /// The help button is enabled only while reels show, input is allowed and cash-out is
        /// permitted, and it is hidden during free spins.
        /// </summary>
        public override void RenderReelPlateButtons() {
            if (m_eRenderState == RenderStates.SHOWING_REELS) {
                lucyHelpButton.SetEnabled(!bInputDisabled && OkToFireCashOut());
            }
            if (!m_bDoingFreeSpins) {
                lucyHelpButton.Draw();
            }
        }

        /// <summary>
        /// Draws the denomination badge for the current denomination, the one-cent texture and the
        /// message line. The message is the current winning line's text and colour while payouts
        /// show, otherwise a fixed message chosen by game state.
        /// </summary>
        public override void RenderDashboardInformationText() {
            // Scans the 17 denomination entries and draws only the first match.
            for(int i = 0; i < 17; ++i) {
                if( m_eCurrentDenomination == (SlotMachineDenominations)(denomValues[i]) ) {
                    torvovanAtlas.Draw(denomDrawRects[i], denomUVRects[i]);
                    break;
                }
            }
            oneCentPhantomTexture.DrawMid(343.5f / 1280.0f, 557.0f / 720.0f, null);
            if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1) {
                SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
            } else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED) {
                SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            } else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED) {
                SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            } else if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins) {
                SetMessageText("Good Luck!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            } else if (m_bDoingFreeSpins) {
                SetMessageText("Bonus Reels In Play", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            } else {
                SetMessageText("", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }
            SetMessagePosition(490.0f / 1280.0f, 511.0f / 720.0f);
            torvovanMessageStrokeText.Draw(null);
        }
        #endregion
        #region Handle Input Functions
        /// <summary>
        /// On the paycharts, handles prev, return and next clicks inside the help sub-region when
        /// that is in use, then restores the original draw region. Elsewhere it runs the base input
        /// and updates the help and spin buttons unless the cash-out popup is visible.
        /// </summary>
        public override void HandleInput() {
            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS) {
                PhantomRect originalDrawRegionRect = DrawUtils.GetDrawRegionRect();
                if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion) {
                    DrawUtils.SetDrawRegion(TORVOVANFiveReelSlotGame.helpScreenSubRegion);
                }
                PhantomPoint mousePPoint = PhantomUtil.GetCurrentMouseCoord();
                if (paychartPrevButtonDrawRect.Contains(mousePPoint)) {
                    if (Input.GetMouseButtonUp(0)) {
                        FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                    }
                } else if (paychartReturnButtonDrawRect.Contains(mousePPoint)) {
                    if (Input.GetMouseButtonUp(0)) {
                        FireAction(SlotActions.CLOSE_PAYCHARTS);
                    }
                } else if (paychartNextButtonDrawRect.Contains(mousePPoint)) {
                    if (Input.GetMouseButtonUp(0)) {
                        FireAction(SlotActions.SHOW_NEXT_PAYCHART);
                    }
                }
                if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion) {
                    DrawUtils.SetDrawRegion(originalDrawRegionRect);
                }
            } else {
                base.HandleInput();
                if (!winItAgainCashoutPopupSprite.GetVisible()) {
                    if (m_eRenderState == RenderStates.SHOWING_REELS) {
                        lucyHelpButton.Update();
                    }
                    if (displayReelplateSpinButton) {
                        lucyPlayButton.Update();
                    }
                }
            }
        }

        public override void PlayPayingOutSound() {
            long winAmountInTermsOfBet = GetTotalWinAmount() / m_iBetPerLine;
            int needPlayLongSound = 0;
            if (winAmountInTermsOfBet > 201) {
                needPlayLongSound = 1;
            } else {
                needPlayLongSound = 0;
            }
            // The chosen bang sample and the stinger are handed to the counter loop with a delay
            // of 399.
            float delayTime = 399.0f;
            m_pSlotCounterLoop.Start(lucyBangSamples[needPlayLongSound], stingerSample, delayTime);
            m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
            if (m_bDoingFreeSpins) {
                m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
            } else {
                m_iCreditCounterStartValue = m_iCredits;
            }

            m_iCreditCounterWinValue = GetTotalWinAmount();
            m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
            m_bShouldDoFreeSpinMusicFadeIn = true;
        }

        /// <summary>
        /// Broadcasts the payout and adds the win to pending credits. With credits or lines to
        /// show, it starts payline display and the count-up; with none, it returns to bet placing,
        /// except in free spins. Wins over 100 also start the win animation.
        /// </summary>
        public override void StartCountup() {
            if (m_bDoingFreeSpins) {
                if (currentWinningLines.Size() > 0) {
                    StopFreeSpinMusic();
                }
            }
            // PaidForSpin goes into the payout event, so cascade payouts are reported as not paid
            // for.
            SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));

            long totalWinAmount = GetTotalWinAmount();
            m_i64CreditsToPayout += totalWinAmount;

            if (GetTotalWinAmount() > 0) {
                HandleWinningSpin();
            } else if (GetTotalWinAmount() == 0) {
                HandleLosingSpin();
            }
            if (!m_bDoingFreeSpins) {
                UpdateSessionStats(PaidForSpin());
            }

            // Either pending credits or winning lines are enough to enter payout display, so a
            // line with zero pay still gets shown.
            if ((m_i64CreditsToPayout > 0 || currentWinningLines.Size() > 0)) {
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                m_iCurrentWinningLineIndex = 0;
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
                m_bShownAllWinningPaylines = false;
                m_bChangedPaylines = true;
                m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                paylineRenderer.SetLastPaylineChangedTime();

                SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));

                SetAllWinningSymbolsToAnimate();
                RestartSymbolAnimations();
                PlayWinningSymbolSound();

                if (m_i64CreditsToPayout > 0) {
                    PlayPayingOutSound();
                }
            } else if (m_bDoingFreeSpins) {
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                m_bShownAllWinningPaylines = true;
            } else {
                m_eGameState = GameStates.PLACING_BETS;
                m_bShownAllWinningPaylines = true;
                CheckPayoutStatus();
            }
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
            if (totalWinAmount > 100) {
                bShowingWinAnimation = true;
                bWinAnimFirstLoop = true;
                currentWinAnimFrame = 0;
            }
        }

        public override void StopCreditCounterLoop() {
            m_pSlotCounterLoop.Stop();
            pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
        }

        /// <summary>
        /// Moves pending credits into the win and credit meters. Instant-spin mode moves them all
        /// at once; otherwise about one hundredth of the total is moved at least every 15 ms. When
        /// nothing is left pending, the counter loop and effects stop and payout status is checked
        /// if that was requested.
        /// </summary>
        public override void UpdatePayingOutState() {
            // Zeroing the timers makes the time check below pass at once, so the cleanup runs in
            // the same frame.
            if (bInstaSpinsEnabled) {
                m_fCreditPaidOutTimer = 0.0f;
                m_iWinAmount += m_i64CreditsToPayout;
                m_iCredits += m_i64CreditsToPayout;
                m_i64CreditsToPayout = 0;

                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = 0.0f;
            }
            if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > 15.0f) {
                if (m_i64CreditsToPayout > 0) {
                    long creditCounter = GetTotalWinAmount();
                    // Outside credit mode at a bet per line of 100 or more, the step is worked out
                    // in hundreds and scaled back, so every step is a whole multiple of 100.
                    // Example: a total of 25000 becomes 250, the step 2, then 200. In credit mode
                    // a total of 2500 steps by 25, and totals under 100 step by 1.
                    if (!CONFIG_usingCredits && m_iBetPerLine >= 100L) {
                        creditCounter = creditCounter / 100L;
                    }
                    long increment = creditCounter / 100L;
                    if (increment == 0L) {
                        increment = 1L;
                    }
                    if (!CONFIG_usingCredits && m_iBetPerLine >= 100L) {
                        increment *= 100L;
                    }
                    // The last step pays just the remainder, so the meters never overshoot the
                    // win.
                    if (m_i64CreditsToPayout >= increment) {
                        m_iWinAmount += increment;
                        m_iCredits += increment;
                        m_i64CreditsToPayout -= increment;
                    } else {
                        m_iWinAmount += m_i64CreditsToPayout;
                        m_iCredits += m_i64CreditsToPayout;
                        m_i64CreditsToPayout = 0;
                    }

                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }
                if (m_i64CreditsToPayout == 0) {
                    pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    bShowingWinAnimation = false;
                    StopCreditCounterLoop();
                    if (m_bDoingFreeSpins) {
                        ContinueFreeSpinMusic();
                    }

                    if (!m_bShownAllWinningPaylines) {
                        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                    }
                    if (m_bNeedToCheckPayoutStatus) {
                        CheckPayoutStatus();
                    }
                }
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        /// <summary>
        /// Range(0, 2072) gives 0–2071, and 100 of those values (1972–2071) award a boost, about
        /// 4.83%.
        /// </summary>
        public override bool AwardMysteryBoost() {
            int rand = UnityEngine.Random.Range(0, 2072);
            if (rand >= 1972) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Out of 125 rolls, the value is 200 for 30, 300 for 35, 400 for 30, 500 for 24, 700 for 5
        /// and 1000 for 1.
        /// </summary>
        public override int GetMysteryBoostValue() {
            int rand = UnityEngine.Random.Range(0, 125);
            if(rand < 30) {
                return 200;
            } else if(rand < 65) {
                return 300;
            } else if(rand < 95) {
                return 400;
            } else if(rand < 119) {
                return 500;
            } else if(rand < 124) {
                return 700;
            } else {
                return 1000;
            }
        }

        /// <summary>
        /// Each of the six win-it-again values with a positive index and value is rolled
        /// separately, and the award sums those that pass. The index, 1–5, picks the threshold, and
        /// a roll from 0–99999 passes at or above it. Index 1 passes about 48.3% of the time and
        /// index 5 about 9.7%.
        /// </summary>
        public override long AwardCashoutPopup() {
            long award = 0;
            PhantomArrayList<int> rollThresholds = new PhantomArrayList<int>();
            rollThresholds.Add(51668);
            rollThresholds.Add(61334);
            rollThresholds.Add(71001);
            rollThresholds.Add(80067);
            rollThresholds.Add(90334);
            int rollResult = 0;

            for (int looper = 0; looper < 6; looper++) {
                if (winItAgainValues[looper].GetIndex() > 0 && winItAgainValues[looper].GetValue() > 0) {
                    rollResult = UnityEngine.Random.Range(0, 100000);

                    if (rollResult >= rollThresholds[winItAgainValues[looper].GetIndex() - 1]) {
                        award += winItAgainValues[looper].GetValue();
                    }
                }
            }

            return award;
        }

        /// <summary>
        /// The line count is forced back to all 27 after the base change, so lines cannot be
        /// adjusted.
        /// </summary>
        public override void DoBetOnePayline() {
            base.DoBetOnePayline();
            m_iPaylinesBetCount = m_iNumberOfPaylines;
        }

        public override void DoBetOneLessPayline() {
            base.DoBetOneLessPayline();
            m_iPaylinesBetCount = m_iNumberOfPaylines;
        }

        /// <summary>
        /// Skill stop is never allowed.
        /// </summary>
        public override bool OkayToDoSkillStop() {
            return false;
        }

        #endregion
        /// <summary>
        /// Reattaches each symbol's tile maps when focus returns. The bonus symbol gets its
        /// animation map again, the others only their static tiles.
        /// </summary>
        public override void InitAnimatingTileMapsOnFocus() {
            base.InitAnimatingTileMapsOnFocus();

            animatingSymbols[ILOVELUCY_SYMBOL_WILD].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[ILOVELUCY_SYMBOL_HEART].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[ILOVELUCY_SYMBOL_GOLD_TV].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[ILOVELUCY_SYMBOL_GREEN_TV].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[ILOVELUCY_SYMBOL_PINK_TV].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[ILOVELUCY_SYMBOL_BONGOS].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[ILOVELUCY_SYMBOL_PHONE].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[ILOVELUCY_SYMBOL_MEDICINE].SetPhantomTileMap(staticSymbolsPhantomTileMap, null);
            animatingSymbols[ILOVELUCY_SYMBOL_BONUS].SetPhantomTileMap(staticSymbolsPhantomTileMap, iLoveLucySymbolAnimsPhantomTileMap);
        }

        /// <summary>
        /// Reassigns the fonts of this game's texts when focus returns, matching the fonts set in
        /// InitPhantomTexts.
        /// </summary>
        public override void InitPhantomTextsOnFocus() {
            base.InitPhantomTextsOnFocus();
            featureBetText.SetFont(lucyBaseMeterFont);
            for (int looper = 0; looper < 4; looper++) {
                bonusAwardText[looper].SetFont(winItAgainWinFont);
            }
            bonusBetText.SetFont(winItAgainWinFont);
            bonusTotalAwardText.SetFont(winItAgainTotalFont);
            cascadeCountText.SetFont(winItAgainWinFont);
            bonusTallyText.SetFont(bonusTallyFont);
        }

        /// <summary>
        /// Rebinds every sprite to its texture or tile map when focus returns, using the same
        /// pairings that InitPhantomSprites made.
        /// </summary>
        public override void InitPhantomSpritesOnFocus() {
            base.InitPhantomSpritesOnFocus();
            for (int looperReel = 0; looperReel < 5; looperReel++) {
                for (int looperRow = 0; looperRow < 3; looperRow++) {
                    symbolSprites[looperReel, looperRow].SetPhantomTileMap(staticSymbolsPhantomTileMap);
                }
            }

            for (int looperReel = 0; looperReel < 5; looperReel++) {
                for (int looperRow = 0; looperRow < 3; looperRow++) {
                    bonusTriggerSprites[looperReel, looperRow].SetPhantomTileMap(iLoveLucySymbolAnimsHitPhantomTileMap);
                }
            }
            for (int looper = 0; looper < 2; looper++) {
                for (int looper1 = 0; looper1 < 3; looper1++) {
                    verticalArrowSprites[looper, looper1].SetPhantomTexture(verticalArrowPhantomTexture);
                    horizontalArrowSprites[looper, looper1].SetPhantomTexture(looper == 0 ? leftArrowPhantomTexture : rightArrowPhantomTexture);
                }
            }
            pickemHeartAnimationSprite.SetPhantomTileMap(pickemHeartAnimationTileMap);
            for (int looper = 0; looper < 4; looper++) {
                clipHeartAnimationSprites[looper].SetPhantomTileMap(pickemHeartAnimationTileMap);
            }
            for (int looper = 0; looper < 3; looper++) {
                for (int looper1 = 0; looper1 < 2; looper1++) {
                    greenClipPhantomSprites[looper1,looper].SetPhantomTexture(greenClipPhantomTextures[looper1,looper]);
                }
            }
            for (int looper = 0; looper < 3; looper++) {
                for (int looper1 = 0; looper1 < 2; looper1++) {
                    purpleClipPhantomSprites[looper1,looper].SetPhantomTexture(purpleClipPhantomTextures[looper1,looper]);
                }
            }
            for (int looper = 0; looper < 4; looper++) {
                for (int looper1 = 0; looper1 < 2; looper1++) {
                    orangeClipPhantomSprites[looper1,looper].SetPhantomTexture(orangeClipPhantomTextures[looper1,looper]);
                }
            }
            for (int looper = 0; looper < 5; looper++) {
                for (int looper1 = 0; looper1 < 2; looper1++) {
                    redClipPhantomSprites[looper1,looper].SetPhantomTexture(redClipPhantomTextures[looper1,looper]);
                }
            }
            staticSprite.SetPhantomTileMap(staticTileMap);
            revealsSprite.SetPhantomTileMap(revealsPhantomTileMap);
            for (int looper = 0; looper < 4; looper++) {
                bonusNumberWonSprites[looper].SetPhantomTexture(bonusNumberWonTextures[looper]);
            }
            for (int looper = 0; looper < 2; looper++) {
                for (int looper2 = 0; looper2 < 3; looper2++) {
                    winItAgainStreakyBurstArrowSprites[looper, looper2].SetPhantomTileMap(winItAgainStreakyBurstSmallTileMap);
                }
            }
        }
        public override void KillAllParticleSystems() {
            base.KillAllParticleSystems();

        }

        /// <summary>
        /// Flushes both asset bundles after the base flush.
        /// </summary>
        public override void FlushAllTextures(float fTime) {
            base.FlushAllTextures(fTime);
            bundle1.Flush();
            bundle2.Flush();
        }

        /// <summary>
        /// Returns the game's display name.
        /// </summary>
        public override string GetSlotName() {
            return "I Love Lucy";
        }
    }
}
